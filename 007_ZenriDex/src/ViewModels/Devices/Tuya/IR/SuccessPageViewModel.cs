using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Helpers;
using ZenriDex.Models.Request;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.ViewModels.Base;
using ZenriDex.ViewModels.Modal;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Tuya.IR;
using ZenriDex.Views.Gateway;
using ZenriDex.Views.Modals;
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
