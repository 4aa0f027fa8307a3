using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlFilePath("Views/Devices/Tuya/GuestPasswordSetPasswordPopupPage.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GuestPasswordSetPasswordPopupPage : PopupPage
    {
        public GuestPasswordSetPasswordPopupPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // 立即聚焦输入框
            txtPassword.Focus();
        }

        private void EntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var newText = e.NewTextValue;
            if (newText == null)
                return;

            var length = newText.Length;
            if (length == 7)
            {
                HintFrame.IsVisible = false;
            } else
            {
                HintFrame.IsVisible = true;
            }
        }
    }
}
