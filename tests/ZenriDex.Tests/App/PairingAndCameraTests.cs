using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Backend;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static ZenriDex.Tests.App.SignedInApp;
using ZenriDex.ViewModels;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Devices;
using ZenriDex.ViewModels.Gateways;
using ZenriDex.Views;
using ZenriDex.Views.Devices;
using ZenriDex.Views.Gateways;
using ZenriDex.Views.UserControls.ClusterSupport.CameraAdvanceSettingControl;
using ZenriDex.Views.UserControls.ClusterSupport.CameraControl;
using ZenriDex.Views.UserControls.ClusterSupport.CameraMirrorControl;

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
            var quick = (QuickViewPageViewModel)app.WaitFor<QuickViewPage>().BindingContext;
            OnMain(() => quick.Add.Execute(null));
            var add = (AddScreenViewModel)app.WaitFor<AddScreenPage>().BindingContext;
            OnMain(() => add.AddScreenModelList[0][1].ActionCommand.Execute(null));
            var list = (AddDeviceDeviceListForInstructionsPageViewModel)app.WaitFor<AddDeviceDeviceListForInstructionsPage>().BindingContext;
            OnMain(() => list.SelectedItem = list.Devices[0][0]);
            var pairing = (AddDeviceInstructionsPageViewModel)app.WaitFor<AddDeviceInstructionsPage>().BindingContext;
            var before = app.Store(s => s.Gateway(Seed.Home).Devices.Count);

            OnMain(() => pairing.AddDeviceCommand.Execute(null));

            SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Devices.Count) == before + 1, "the device joined");
            SignedInApp.Until(() => pairing.PairingDevices?.Any(d => d.PairingProgress == 1) == true, "the joined device in the list");
            OnMain(() => Nav.PopToRootAsync());
        }
    
        // M3: menu > edit home > Z-Wave: exclusion mode puts the gateway's controller in exclusion; a confirmed reset ends it.
        [Fact]
        public async Task ZWaveSettingsStartExclusionAndResetTheController()
        {
            app.WaitFor<QuickViewPage>();
            OnMain(() => ((LandingPageViewModel)((LandingPage)app.App.MainPage).BindingContext).SettingsGroup[0][1].ActionCommand.Execute(null));
            var hub = (EditHubPageViewModel)app.WaitFor<EditHubPage>().BindingContext;
            OnMain(() => hub.ZWaveSettingsSelectedCommand.Execute(null));
            var zwave = (ZWaveSettingsPageViewModel)app.WaitFor<ZWaveSettingsPage>().BindingContext;

            OnMain(() => zwave.ZwaveExclusionModeSelectCommand.Execute(null));
            SignedInApp.Until(() => app.Store(s => (bool)s.Gateway(Seed.Home).Info["zwaveExclusionMode"]), "exclusion mode");
            PopupAnswers.Queue.Enqueue("true");
            OnMain(() => zwave.ZwaveResetSelectCommand.Execute(null));
            SignedInApp.Until(() => !app.Store(s => (bool)s.Gateway(Seed.Home).Info["zwaveExclusionMode"]), "the controller reset");
            OnMain(() => Nav.PopToRootAsync());
        }

        // M4: in a secure Z-Wave inclusion the gateway asks for S2 keys, then for the DSK: the popup grants the keys left on,
        // the prompt reports the typed DSK.
        [Fact]
        public void ZWaveS2KeyRequestAndDskPromptAnswerTheGateway()
        {
            app.WaitFor<QuickViewPage>();
            void Push(string info, JsonObject m) => app.Store(s => { m["gatewayId"] = Seed.Home; s.Broadcast(Seed.Home, info, m); s.Flush(); return 0; });

            Push("zwaveRK", new JsonObject { ["keys"] = new JsonArray("1", "4"), ["csa"] = false, ["dsk"] = "" });
            var keys = (ZWaveSelectKeysViewModel)app.WaitFor<ZWaveSelectKeys>().BindingContext;
            OnMain(() => keys.SwitchS0Toggled = false);
            OnMain(() => keys.OkLabelClickedCommand.Execute(null));
            SignedInApp.Until(() => app.Shown is QuickViewPage, "the key popup closed");
            Assert.Equal("[\"1\"]", app.Store(s => s.Gateway(Seed.Home).Info["zwaveGrantedKeys"]?.ToJsonString()));

            PopupAnswers.Queue.Enqueue("12345");
            Push("zwaveRequestDsk", new JsonObject());
            SignedInApp.Until(() => app.Store(s => (string)s.Gateway(Seed.Home).Info["zwaveDsk"]) == "12345", "the DSK at the gateway");
        }

        // C11: a failed Z-Wave node's removal page > force remove: the gateway drops the node and the page closes once, though
        // both the tap and the gateway's removal message close it.
        [Fact]
        public async Task ForceRemoveDropsTheNodeAndClosesItsPageOnce()
        {
            const string node = "000d6f0000000701";
            app.WaitFor<QuickViewPage>();
            app.Store(s => { s.Gateway(Seed.Home).Devices.Add(Seed.Device(node, "Hall siren", "DALROFEN0401", "0051", null, Seed.Cap("0006", ("0000", false)))); return 0; });
            OnMain(async () => { await Xamarin.Forms.DependencyService.Get<ZenriDex.Data.Device.IDeviceService>().GetDevicesAsync(); }); // the app's lists change on the main thread
            // Nothing in the app opens the page; it is a modal page, as its close (PopModalPage) says.
            OnMain(() => app.App.MainPage.Navigation.PushModalAsync(new Xamarin.Forms.NavigationPage(new RemoveDeviceInstructionPage(node, "Hall siren", null, Nav))));
            var page = (RemoveDeviceInstructionPageViewModel)app.WaitFor<RemoveDeviceInstructionPage>().BindingContext;
            OnMain(() => page.ForceRemoveCommand.Execute(null));
            SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Device(node)) == null, "the node removed");
            SignedInApp.Until(() => app.Shown is QuickViewPage, "the page closed");
            OnMain(() => { }); // both closes have run
            Assert.IsType<QuickViewPage>(app.Shown);
        }
    
        // N1: a camera's device page > watch stream: the camera page asks the backend (C38A) for the stream and hands its URL to the player.
        [Fact]
        public Task CameraWatchStreamGetsTheStreamUrl() => OnCameraPage(page =>
        {
            OnMain(() => Views(page).OfType<CameraControl>().Select(c => (CameraControlModel)c.BindingContext).First().WatchStreamCommand.Execute(null));
            var stream = (CameraPageViewModel)app.WaitFor<CameraPage>().BindingContext;
            SignedInApp.Until(() => stream.StreamUrl == "rtsp://127.0.0.1:8554/" + Camera, "the stream URL");
        });

        // N3: a camera's device page > advanced settings > mirror switch: the camera's mirror attribute is written.
        [Fact]
        public Task CameraSettingsMirrorIsWrittenToTheCamera() => OnCameraPage(page =>
        {
            OnMain(() => Views(page).OfType<CameraAdvanceSettingControl>().Select(c => (CameraAdvanceSettingControlModel)c.BindingContext).First().OnAdvanceSettingTappedCommand.Execute(null));
            var settings = app.WaitFor<CameraAdvanceSettingsPage>();
            OnMain(() => Views(settings).OfType<CameraMirrorControl>().Select(c => (CameraMirrorControlModel)c.BindingContext).First().IsMirrorToggled = true);
            SignedInApp.Until(() => app.Store(s => (bool?)Store.Incap(s.Gateway(Seed.Home).Device(Camera), "01", "C38A")["0003"]) == true, "mirror on at the camera");
        });

        const string Camera = "000d6f00000c0001";

        /// <summary>Adds a camera to the home, has the app reload its devices, opens the camera's device page, runs body, then removes it.</summary>
        async Task OnCameraPage(Action<DeviceDetailsPage> body)
        {
            app.WaitFor<QuickViewPage>();
            var device = Seed.Device(Camera, "Camera", "DALROFEN0701", "camera", null, Seed.Cap("C38A", ("0003", false)));
            device["endpoints"][0]["outcaps"] = new JsonArray(Seed.Cap("C38A", ("0003", false)));
            var devices = Xamarin.Forms.DependencyService.Get<ZenriDex.Data.Device.IDeviceService>();
            app.Store(s => { s.Gateway(Seed.Home).Devices.Add(device); return 0; });
            OnMain(async () => { await devices.GetDevicesAsync(); });
            try
            {
                OnMain(() => Nav.PushAsync(new DeviceDetailsPage(Camera))); // as a device row's watch-stream button does
                body(app.WaitFor<DeviceDetailsPage>());
            }
            finally
            {
                OnMain(() => Nav.PopToRootAsync());
                app.Store(s => s.Gateway(Seed.Home).Devices.RemoveAll(d => (string)d["id"] == Camera));
                OnMain(async () => { await devices.GetDevicesAsync(); });
            }
        }

        static IEnumerable<Xamarin.Forms.Element> Views(Xamarin.Forms.Element e) =>
            new[] { e }.Concat(e.LogicalChildren.SelectMany(Views));
    }
}
