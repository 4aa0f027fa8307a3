/*
 * Exposes one command that closes the flow by popping the navigation stack back to DevicesPage.
 */
using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Tuya.IR;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    public class SuccessPageViewModel : ViewModelBaseFody
    {
        public ICommand CloseFlowCommand { get; }

        public SuccessPageViewModel()
        {
            CloseFlowCommand = new Command(async () =>
            { 
                Helper.Helper.PopToPage(typeof(DevicesPage));
            });
        }
       
    }
}
