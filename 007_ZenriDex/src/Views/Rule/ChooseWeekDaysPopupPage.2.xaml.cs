using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Rule
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseWeekDaysPopupPage : PopupPage
    {
        public ChooseWeekDaysPopupPage()
        {
            InitializeComponent();
        }
    }
}
