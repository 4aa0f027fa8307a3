using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels;

namespace ZenriDex.Views
{
    // Popup that asks which security keys a joining Z-Wave device is granted.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZWaveSelectKeys : PopupPage
    {
        public ZWaveSelectKeys(ZWaveRKBroadcast zWaveRKBroadcast)
        {
            InitializeComponent();
            BindingContext = new ZWaveSelectKeysViewModel(zWaveRKBroadcast);
        }

        /// <summary>
        /// Closed, the popup clears the shared modal flag (as the key bottom sheet does), so the next
        /// secure inclusion's key request opens it again.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            lock (ViewModelBase.modalLockObject)
            {
                ViewModelBase.modalOpened = false;
            }
        }
    }
}
