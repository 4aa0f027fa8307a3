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

        // Dashboard "+" > add device > a device's instructions > pair: the gateway pairs and the joined device is listed.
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
    
        // Menu > edit home > Z-Wave: exclusion mode puts the gateway's controller in exclusion; a confirmed reset ends it.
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

        // In a secure Z-Wave inclusion the gateway asks for S2 keys, then for the DSK: the popup grants the keys left on,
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

        // A failed Z-Wave node's removal page > force remove: the gateway drops the node and the page closes once, though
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
    
        // A camera's device page > watch stream: the camera page asks the backend (C38A) for the stream and hands its URL to the player.
        [Fact]
        public Task CameraWatchStreamGetsTheStreamUrl() => OnCameraPage(page =>
        {
            OnMain(() => Views(page).OfType<CameraControl>().Select(c => (CameraControlModel)c.BindingContext).First().WatchStreamCommand.Execute(null));
            var stream = (CameraPageViewModel)app.WaitFor<CameraPage>().BindingContext;
            SignedInApp.Until(() => stream.StreamUrl == "rtsp://127.0.0.1:8554/" + Camera, "the stream URL");
        });

        // Dashboard > Cameras > Front door camera > watch: the player plays the stream and the countdown runs from 60; at the
        // minute's end the player stops and the continue button shows, and continue plays the stream again; back stops the player.
        [Fact]
        public void WatchedCameraCountsDownAndContinuePlaysAgain()
        {
            var dashboard = app.Home().WaitFor<QuickViewPage>();
            var name = ZenriDex.Helper.Helper.GetLocalizedString("dc_cameras_text", "dc_cameras");
            Xamarin.Forms.View tile = null;
            SignedInApp.Until(() => (tile = Views(dashboard).OfType<Xamarin.Forms.View>().FirstOrDefault(v => (v.BindingContext as ZenriDex.Views.UserControls.QuickViewGridControlModel)?.QuickViewLabelText == name
                && v.GestureRecognizers.Count > 0)) != null, "the cameras tile");
            OnMain(() => ((Xamarin.Forms.TapGestureRecognizer)tile.GestureRecognizers[0]).Command.Execute(null));
            var list = (DevicesPageViewModel)app.WaitFor<DevicesPage>().BindingContext;
            SignedInApp.Until(() => list.ListOfDevice?.SelectMany(g => g).Any(r => r.Name == "Front door camera") == true, "the front door camera");
            OnMain(() => list.ItemTappedCommand.Execute(list.ListOfDevice.SelectMany(g => g).First(r => r.Name == "Front door camera")));
            var device = app.WaitFor<DeviceDetailsPage>();
            OnMain(() => Views(device).OfType<CameraControl>().Select(c => (CameraControlModel)c.BindingContext).First().WatchStreamCommand.Execute(null));
            var camera = (CameraPageViewModel)app.WaitFor<CameraPage>().BindingContext;
            string Left(int seconds) => string.Format(ZenriDex.Helper.Helper.GetLocalizedString("player_timer_left"), seconds);

            SignedInApp.Until(() => camera.CountdownLabelVisible, "the countdown");
            Assert.Contains(camera.CameraPlaybackTimeLeft, new[] { Left(60), Left(59) });
            SignedInApp.Until(() => camera.CameraPlaybackTimeLeft == Left(58), "the countdown running");
            // The minute's end without waiting for it: the view model's seconds left.
            OnMain(() => typeof(CameraPageViewModel).GetField("playingTimeRemaining", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(camera, 1));
            SignedInApp.Until(() => camera.ContinueStreamButtonVisible && !camera.PlayerVisible && !camera.CountdownLabelVisible, "the continue button");

            OnMain(() => camera.ContinueStreamButtonClickCommand.Execute(null));
            SignedInApp.Until(() => camera.CountdownLabelVisible && camera.PlayerVisible && !camera.ContinueStreamButtonVisible, "the stream playing again");
            Assert.Contains(camera.CameraPlaybackTimeLeft, new[] { Left(60), Left(59) });
            // Back: the camera page's "Stop" reaches the player before the page goes.
            var stopped = false;
            Xamarin.Forms.MessagingCenter.Subscribe<object>(this, "Stopped", _ => stopped = true);
            OnMain(() => Nav.PopAsync());
            SignedInApp.Until(() => stopped, "the player stopped");
            Xamarin.Forms.MessagingCenter.Unsubscribe<object>(this, "Stopped");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The player stopping by itself (its "Stopped", as when the stream ends) stops the countdown too: no later tick
        // reaches zero and sends "Stop" to the player that has already stopped.
        [Fact]
        public Task CameraCountdownStopsWhenThePlayerStops() => OnCameraPage(page =>
        {
            OnMain(() => Views(page).OfType<CameraControl>().Select(c => (CameraControlModel)c.BindingContext).First().WatchStreamCommand.Execute(null));
            var camera = (CameraPageViewModel)app.WaitFor<CameraPage>().BindingContext;
            SignedInApp.Until(() => camera.CountdownLabelVisible, "the countdown");
            var stops = 0;
            Xamarin.Forms.MessagingCenter.Subscribe<object>(this, "Stop", _ => stops++);
            OnMain(() =>
            {
                // One second left, so a countdown that ran on would reach zero at its next tick.
                typeof(CameraPageViewModel).GetField("playingTimeRemaining", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(camera, 1);
                Xamarin.Forms.MessagingCenter.Send(new object(), "Stopped");
            });
            System.Threading.Thread.Sleep(1500);
            OnMain(() => Xamarin.Forms.MessagingCenter.Unsubscribe<object>(this, "Stop"));
            Assert.True(camera.ContinueStreamButtonVisible);
            Assert.Equal(0, stops);
        });

        // A camera's device page > advanced settings > mirror switch: the camera's mirror attribute is written.
        [Fact]
        public Task CameraSettingsMirrorIsWrittenToTheCamera() => OnCameraPage(page =>
        {
            OnMain(() => Views(page).OfType<CameraAdvanceSettingControl>().Select(c => (CameraAdvanceSettingControlModel)c.BindingContext).First().OnAdvanceSettingTappedCommand.Execute(null));
            var settings = app.WaitFor<CameraAdvanceSettingsPage>();
            OnMain(() => Views(settings).OfType<CameraMirrorControl>().Select(c => (CameraMirrorControlModel)c.BindingContext).First().IsMirrorToggled = true);
            SignedInApp.Until(() => app.Store(s => (bool?)Store.Incap(s.Gateway(Seed.Home).Device(Camera), "01", "C38A")["0003"]) == true, "mirror on at the camera");
        });

        // When the camera can't take the mirror switch (it has left the home meanwhile), the switch turns back off.
        [Fact]
        public Task CameraSettingsMirrorTurnsBackWhenTheWriteFails() => OnCameraPage(page =>
        {
            OnMain(() => Views(page).OfType<CameraAdvanceSettingControl>().Select(c => (CameraAdvanceSettingControlModel)c.BindingContext).First().OnAdvanceSettingTappedCommand.Execute(null));
            var settings = app.WaitFor<CameraAdvanceSettingsPage>();
            var mirror = Views(settings).OfType<CameraMirrorControl>().Select(c => (CameraMirrorControlModel)c.BindingContext).First();
            app.Store(s => s.Gateway(Seed.Home).Devices.RemoveAll(d => (string)d["id"] == Camera));
            OnMain(() => mirror.IsMirrorToggled = true);
            SignedInApp.Until(() => !mirror.IsMirrorToggled, "the switch off again");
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
