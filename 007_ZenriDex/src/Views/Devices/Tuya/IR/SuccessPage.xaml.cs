/*
 * Code-behind that loads the page's XAML and gives it a new SuccessPageViewModel, which supplies
 * the button's CloseFlowCommand.
 */
using ZenriDex.ViewModels.Devices.Tuya.IR;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya.IR
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuccessPage : ContentPage
    {
        public SuccessPage()
        {
            InitializeComponent();
            // The button's CloseFlowCommand binding resolves against this view model.
            BindingContext = new SuccessPageViewModel();
        }
    }
}
