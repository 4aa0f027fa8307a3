using System.Linq;
using System.Threading.Tasks;
using Backend;
using Xunit;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices;
using ZenriDex.Views;
using ZenriDex.Views.Devices;

namespace ZenriDex.Tests.App
{
    [Collection("App settings")]
    public class PairingAndCameraTests
    {
        readonly SignedInApp app;

        public PairingAndCameraTests(SignedInApp app) { this.app = app; }

        Xamarin.Forms.INavigation Nav => ((LandingPage)app.App.MainPage).Detail.Navigation;

        // M1: dashboard "+" > add device > a device's instructions > pair: the gateway pairs and the joined device is listed.
        [Fact]
        public async Task AddDeviceFromTheInstructionListPairsADevice()
        {
            ((QuickViewPageViewModel)app.WaitFor<QuickViewPage>().BindingContext).Add.Execute(null);
            ((AddScreenViewModel)app.WaitFor<AddScreenPage>().BindingContext).AddScreenModelList[0][1].ActionCommand.Execute(null);
            var list = (AddDeviceDeviceListForInstructionsPageViewModel)app.WaitFor<AddDeviceDeviceListForInstructionsPage>().BindingContext;
            list.SelectedItem = list.Devices[0][0];
            var pairing = (AddDeviceInstructionsPageViewModel)app.WaitFor<AddDeviceInstructionsPage>().BindingContext;
            var before = app.Store(s => s.Gateway(Seed.Home).Devices.Count);

            pairing.AddDeviceCommand.Execute(null);

            SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Devices.Count) == before + 1, "the device joined");
            SignedInApp.Until(() => pairing.PairingDevices?.Any(d => d.PairingProgress == 1) == true, "the joined device in the list");
            await Nav.PopToRootAsync();
        }
    }
}
