/*
 * Builds the advanced-settings screen for one camera device. The constructor walks the endpoint
 * outcaps, and for each present attribute of cluster C38A or C38C it adds a section label and a
 * control to the supplied StackLayout. It also records the control's model in userControls under
 * an endpoint/cluster key. While the page is active, DEVICE_CHANGED messages for this device id
 * push new data into the recorded models on the main thread. The switch handlers write one boolean
 * attribute through the device service and revert the toggle if the write faults or is cancelled.
 */
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.Views.UserControls.ClusterSupport;
using ZenriDex.Views.UserControls.ClusterSupport.CameraFlipControl;
using ZenriDex.Views.UserControls.ClusterSupport.CameraMirrorControl;
using ZenriDex.Views.UserControls.ClusterSupport.CameraMutedControl;
using ZenriDex.Views.UserControls.ClusterSupport.CameraRestartControl;
using ZenriDex.Views.UserControls.ClusterSupport.MotionDetectionControl;
using ZenriDex.Views.UserControls.ClusterSupport.OSDControl;
using ZenriDex.Views.UserControls.ClusterSupport.SliderControl;
using ZenriDex.Views.UserControls.ClusterSupport.SwitchControl;
using ZenriDex.Views.UserControls.ClusterSupport.TuyaCameraNightVisionModeControl;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class CameraAdvanceSettingsPageViewModel : ViewModelBase
    {

        string deviceId;
        /// <summary>
        /// Maps keys from Helper.CreateEndpointKey to control models. One model can sit under
        /// several keys (the recording model under four), so ModifyClusterId, which walks Values,
        /// may update it more than once.
        /// </summary>
        IDictionary<string, ControlModelBase> userControls;
        IDeviceService deviceService;
        StackLayout advancesettingStack;
        /// <summary>
        /// Held apart from userControls because the restart control is never added to that map.
        /// ModifyClusterId updates it directly from the device status.
        /// </summary>
        CameraRestartControl cameraRestartControl;
        /// <summary>
        /// Device snapshot taken at construction. ShowAddtionalCameraControls reads its C38B outcap
        /// for the motion-detection key.
        /// </summary>
        DeviceReportDatum device;

        /// <summary>
        /// Controls are built only when the device service returns a device for the id; otherwise
        /// the stack and the map stay empty. Dictionary.Add throws on a repeated key, so each
        /// endpoint/cluster key may be added only once.
        /// </summary>
        public CameraAdvanceSettingsPageViewModel(string deviceId, StackLayout stackLayout,IList<Models.Responses.Endpoint> endpoint)
        {
            this.deviceId = deviceId;
            deviceService = DependencyService.Get<IDeviceService>();
            device = deviceService.GetDevice(deviceId);
            advancesettingStack = stackLayout;
            userControls = new Dictionary<string, ControlModelBase>();
            if (device != null)
            {
                foreach (Models.Responses.Endpoint ep in endpoint)
                {
                    foreach (Models.Responses.Outcap outcap in ep.outcaps)
                    {
                        // Only outcaps of cluster C38A (image and camera settings) and C38C
                        // (microphone) produce controls. Any other cluster id is skipped.
                        string clusterId = outcap["cluster_id"].ToString();
                        if (clusterId == "C38A")
                        {
                            // One "image" heading covers flip, mirror and OSD. It is added when at
                            // least one of the three attributes is present.
                            if (outcap.ContainsKey("0002") || outcap.ContainsKey("0003") || outcap.ContainsKey("0012"))
                            {
                                AddLableSeprater(advancesettingStack, Helper.Helper.GetLocalizedString("image"));
                            }
                            if (outcap.ContainsKey("0002"))
                            {
                                bool val = Convert.ToBoolean(Convert.ToString(outcap["0002"]));
                                CameraFlipContolModel Camera_flipModel = new CameraFlipContolModel(deviceService, this.deviceId, device.gatewayId, clusterId, ep.endpoint, outcap);
                                advancesettingStack.Children.Add(new CameraFlipControl(Camera_flipModel));
                                // Flip is keyed by the bare cluster id, while mirror, OSD and the
                                // later C38A controls append their attribute id. This keeps the
                                // keys distinct, for example C38A for flip and C38A0003 for mirror
                                // on the same endpoint.
                                userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId), Camera_flipModel);
                            }
                            if (outcap.ContainsKey("0003"))
                            {
                                bool val = Convert.ToBoolean(Convert.ToString(outcap["0003"]));
                                CameraMirrorControlModel Camera_mirrorModel = new CameraMirrorControlModel(deviceService, this.deviceId, device.gatewayId, clusterId, ep.endpoint, outcap);
                                advancesettingStack.Children.Add(new CameraMirrorControl(Camera_mirrorModel));
                                userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId + "0003"), Camera_mirrorModel);
                            }
                            if (outcap.ContainsKey("0012"))
                            {
                                OSDControlModel OSDControlModel = new OSDControlModel(deviceService, this.deviceId, device.gatewayId, clusterId, ep.endpoint, outcap);
                                advancesettingStack.Children.Add(new OSDControl(OSDControlModel));
                                userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId + "0012"), OSDControlModel);
                            }
                            // Restart, motion-detection, recording and night-vision controls
                            // follow the image section and use the same outcap and endpoint.
                            ShowAddtionalCameraControls(ep, outcap, clusterId);
                        }
                        else if (clusterId == "C38C")
                        {
                            if (outcap.ContainsKey("0001"))
                            {
                                // The microphone heading is added only together with the mute
                                // control, so a C38C outcap without 0001 shows nothing.
                                AddLableSeprater(advancesettingStack, Helper.Helper.GetLocalizedString("microphone"));
                                bool val = Convert.ToBoolean(Convert.ToString(outcap["0001"]));
                                CameraMutedControlModel Camera_mutedModel = new CameraMutedControlModel(deviceService, this.deviceId, device.gatewayId, clusterId, ep.endpoint, outcap);
                                advancesettingStack.Children.Add(new CameraMutedControl(Camera_mutedModel));
                                userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId), Camera_mutedModel);
                            }
                        }
                    }
                }
            }
            this.deviceId = deviceId;
        }

        /// <summary>
        /// Adds a section heading: a horizontal StackLayout holding one label, both styled from
        /// application resources. Both style keys must therefore exist in
        /// Application.Current.Resources.
        /// </summary>
        void AddLableSeprater(StackLayout stack,string lblmsg)
        {
            var advancesettingStackchild = stack.Children;
            StackLayout imageStack = new StackLayout() { Style = (Style)Xamarin.Forms.Application.Current.Resources["HorizontalSectionStackLayoutStyle"] };
            var Camera_Image_StackChildrens = imageStack.Children;
            Label CameraImageLable = new Label() { Text = lblmsg, Style = (Style)Xamarin.Forms.Application.Current.Resources["SectionTitleStyle"] };
            Camera_Image_StackChildrens.Add(CameraImageLable);
            advancesettingStackchild.Add(imageStack);
        }

        /// <summary>
        /// The write runs off the UI thread. The requested value is captured first, so that a
        /// failed write can restore the opposite value.
        /// </summary>
        public void OnSwitchStateChanged(object sender, CameraFlipContolModel cameraFlipContolModel)
        {
            Task.Run(() =>
            {
                List<Models.Requests.Value> values = new List<Models.Requests.Value>();
                bool requested = cameraFlipContolModel.IsFlipToggled;
                // Attribute 0002 is sent as a single boolean value, the same id the constructor
                // checked before creating the flip control.
                values.Add(new Models.Requests.Value() { id = "0002", datatype = Constants.ToDescriptionString(Constants.DataType.Boolean), value = requested });

                // The continuation runs on every completion, but only a fault or cancellation
                // reverts the toggle. The revert goes through the main thread because the model is
                // bound to the UI. For example, requesting true and failing sets IsFlipToggled
                // back to false.
                deviceService.WriteAttributes(deviceId, cameraFlipContolModel.endpoint, cameraFlipContolModel.clusterId, values).ContinueWith((task) =>
                {
                    // Observe the exception so it is not rethrown as unobserved.
                    _ = task.Exception;
                    if (task.IsFaulted || task.IsCanceled)
                        Device.BeginInvokeOnMainThread(() => cameraFlipContolModel.IsFlipToggled = !requested);
                });
            });
        }

        /// <summary>
        /// Same pattern as the flip handler, applied to mirror attribute 0003.
        /// </summary>
        public void OnSwitchStateChanged(object sender, CameraMirrorControlModel cameraMirrorControlModel)
        {

            Task.Run(() =>
            {
                List<Models.Requests.Value> values = new List<Models.Requests.Value>();
                bool requested = cameraMirrorControlModel.IsMirrorToggled;
                values.Add(new Models.Requests.Value() { id = "0003", datatype = Constants.ToDescriptionString(Constants.DataType.Boolean), value = requested });

                deviceService.WriteAttributes(deviceId, cameraMirrorControlModel.endpoint, cameraMirrorControlModel.clusterId, values).ContinueWith((task) =>
                {
                    // Observe the exception so it is not rethrown as unobserved.
                    _ = task.Exception;
                    if (task.IsFaulted || task.IsCanceled)
                        Device.BeginInvokeOnMainThread(() => cameraMirrorControlModel.IsMirrorToggled = !requested);
                });
            });
        }
    
        /// <summary>
        /// Same pattern again, for mute attribute 0001 of cluster C38C.
        /// </summary>
        public void OnSwitchStateChanged(object sender, CameraMutedControlModel cameraMutedControlModel)
        {
            Task.Run(() =>
            {
                List<Models.Requests.Value> values = new List<Models.Requests.Value>();
                bool requested = cameraMutedControlModel.IsMutedToggled;
                values.Add(new Models.Requests.Value() { id = "0001", datatype = Constants.ToDescriptionString(Constants.DataType.Boolean), value = requested });

                deviceService.WriteAttributes(deviceId, cameraMutedControlModel.endpoint, cameraMutedControlModel.clusterId, values).ContinueWith((task) =>
                {
                    // Observe the exception so it is not rethrown as unobserved.
                    _ = task.Exception;
                    if (task.IsFaulted || task.IsCanceled)
                        Device.BeginInvokeOnMainThread(() => cameraMutedControlModel.IsMutedToggled = !requested);
                });
            });
        }
        /// <summary>
        /// Subscribes when the page becomes active. The matching unsubscribe in
        /// OnViewModelInactiveAsync stops updates once the page is hidden, so each activation adds
        /// one subscription.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string ,string>>(this, Constants.Messages.DEVICE_CHANGED, OnDeviceChanged);

        }
        /// <summary>
        /// The tuple carries the device, the updated endpoint (Item2) and the updated cluster id
        /// (Item3). Reports for other device ids are ignored.
        /// </summary>
        async void OnDeviceChanged(object arg1, Tuple<DeviceReportDatum, string,string> deviceData)
        {
            var arguments = deviceData.Item1;

            if (arguments != null && arguments.id == deviceId)
            {
                await SetDataForUi(arguments, false, deviceData.Item3, deviceData.Item2);
            }
        }

        /// <summary>
        /// BeginInvokeOnMainThread only queues the work, so this method returns before the UI
        /// changes run. With toAddConrols true the map and the stack are cleared; otherwise the
        /// existing models are updated.
        /// </summary>
        async Task SetDataForUi(DeviceReportDatum device,bool toAddConrols,string updatedClusterId=null,string updatedEndpoint=null)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (toAddConrols)
                    {
                        userControls.Clear();
                        advancesettingStack.Children.Clear();
                    }
                    else
                    {
                        ModifyClusterId(device, updatedClusterId, updatedEndpoint);
                    }

                });
            }
            catch (Exception)
            {
                // Don't care
            }
        }

        /// <summary>
        /// Every model whose clusterId equals the updated cluster refreshes from the whole device.
        /// After the loop the restart control, if any, gets the device status.
        /// </summary>
        private void ModifyClusterId(DeviceReportDatum device, string updatedClusterId, string updatedEndpoint)
        {
            foreach (var item in userControls.Values)
            {
                // string.Equals with two strings is ordinal and treats two nulls as equal. A null
                // updated cluster id therefore matches only models with a null clusterId.
                if (string.Equals(updatedClusterId, item.clusterId))
                {
                    item.UpdateOutcapsControl(device);
                }
                //Sometimes we won't get data form 'C38A' and 'C38B' in same time, both has signal control settings.
                if (updatedClusterId == "C38B" && item.clusterId == "C38A")
                {
                    // Reads the C38B outcap at the endpoint named in the message. A null result
                    // leaves the C38A model unchanged.
                    Outcap outcap = Helper.Helper.TryGetOutcap(device, deviceId, updatedEndpoint, "C38B");
                    if (outcap != null)
                        item.UpdateControl(outcap);
                }
            }
            // The restart control exists only if ShowAddtionalCameraControls created it. It is
            // updated from device.status rather than from outcaps.
            if (cameraRestartControl != null)
            {
                (cameraRestartControl.BindingContext as CameraRestartViewModel).UpdatedValues(device.status);
            }
        }

        /// <summary>
        /// Removes the DEVICE_CHANGED handler added on activation, along with the two Z-Wave
        /// removal message subscriptions.
        /// </summary>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED);
            MessagingCenter.Unsubscribe<object, DeviceRemoveResponse>(this, Constants.Messages.ZWAVE_DEVICE_REMOVE_BR);
            MessagingCenter.Unsubscribe<object, ZwaveRemoveDeviceResponse>(this, Constants.Messages.ZWAVE_DEVICE_FORCE_REMOVE_BR);
        }

        /// <summary>
        /// Returns the model stored under the endpoint/cluster key. It returns null when the map is
        /// null or empty, or when the key is missing.
        /// </summary>
        ControlModelBase GetControlModelByEndpointClusterId(string updatedEndpoint, string updatedClusterId)
        {
            if (userControls != null && userControls.Count > 0)
            {
                var key = Helper.Helper.CreateEndpointKey(updatedEndpoint, updatedClusterId);
                if (userControls.Keys.Contains(key))
                {
                    return userControls[key];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The restart control is added when attribute 000B is true, when 000B is absent, or when
        /// the outcap is null. Only a false 000B hides it.
        /// </summary>
        void ShowAddtionalCameraControls(Models.Responses.Endpoint ep, Outcap outcap, string clusterId)
        {
            if (outcap != null && outcap.ContainsKey("000B"))
            {
                if (Helper.Helper.TryGetAttribute<bool>(outcap, "000B"))
                {
                    CameraRestartViewModel cameraRestartViewModel = new CameraRestartViewModel(deviceService, deviceId, clusterId,ep.endpoint);
                    cameraRestartControl = new CameraRestartControl(cameraRestartViewModel);
                    AddLableSeprater(advancesettingStack, Helper.Helper.GetLocalizedString("camera"));
                    advancesettingStack.Children.Add(cameraRestartControl);
                }
            }
            else
            {
                CameraRestartViewModel cameraRestartViewModel = new CameraRestartViewModel(deviceService, deviceId, clusterId,ep.endpoint);
                cameraRestartControl = new CameraRestartControl(cameraRestartViewModel);
                AddLableSeprater(advancesettingStack, Helper.Helper.GetLocalizedString("camera"));
                advancesettingStack.Children.Add(cameraRestartControl);
            }
            if (outcap != null && outcap.ContainsKey("0004"))
            {
                AddLableSeprater(advancesettingStack, Helper.Helper.GetLocalizedString("motion_detection"));
                var motionDetectionControl = new MotionDetectionControl(deviceId, outcap, ep.endpoint, clusterId);
                advancesettingStack.Children.Add(motionDetectionControl);
                // The motion-detection model is stored under 0004. When the snapshot's C38B outcap
                // on the same endpoint has F000, the same model is also stored under F000.
                userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId + "0004"), motionDetectionControl.BindingContext as MotionDetectionModel);
                var cluster = Helper.Helper.TryGetOutcap(device, deviceId, ep.endpoint, "C38B");
                if (cluster != null && cluster.ContainsKey("F000"))
                {
                    userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId + "F000"), motionDetectionControl.BindingContext as MotionDetectionModel);
                }
            }
            if (outcap != null)
            {
                // Any one of the four recording attributes creates a single recording control. It
                // is registered under all four keys, whether or not each attribute is present.
                if (outcap.ContainsKey("0006") || outcap.ContainsKey("0013") || outcap.ContainsKey("0014") || outcap.ContainsKey("0015"))
                {
                    AddLableSeprater(advancesettingStack, Helper.Helper.GetLocalizedString("recording_heading"));
                    var recording_control = new RecordingControl(deviceId, outcap, ep.endpoint, clusterId);
                    advancesettingStack.Children.Add(recording_control);
                    userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId + "0006"), recording_control.BindingContext as RecordingControlModel);
                    userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId + "0013"), recording_control.BindingContext as RecordingControlModel);
                    userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId + "0014"), recording_control.BindingContext as RecordingControlModel);
                    userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId + "0015"), recording_control.BindingContext as RecordingControlModel);
                }
            }
            if (outcap != null && outcap.ContainsKey("0027"))
            {
                AddLableSeprater(advancesettingStack, Helper.Helper.GetLocalizedString("advanced_settings_more_option"));
                // The night-vision control is built without the cluster id, yet its key still uses
                // clusterId plus 0027.
                var cameraNightVision= new TuyaCameraNightVisionModeControl(deviceService, deviceId, ep.endpoint, outcap);
                advancesettingStack.Children.Add(cameraNightVision);
                userControls.Add(Helper.Helper.CreateEndpointKey(ep.endpoint, clusterId + "0027"), cameraNightVision.BindingContext as TuyaCameraNightVisionModeControlModel);
            }
        }
    }
}
