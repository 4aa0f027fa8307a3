/*
 * Holds the camera's mirror flag, attribute "0003", for the card's switch. The constructor and
 * UpdateControl read it from a device report. Only a change made through IsMirrorToggled's setter
 * queues a background write of the new value to the device, so updates reported by the device are
 * never sent back.
 */
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Views.UserControls.ClusterSupport.CameraMirrorControl
{
    public class CameraMirrorControlModel : ControlModelBase
    {
        protected IDeviceService DeviceService { get; }
        private bool isMirrorToggled;

        private void GetInitialValues(Outcap outcap)
        {
            isMirrorToggled = Helper.Helper.TryGetAttribute<bool>(outcap, "0003");
        }

        public CameraMirrorControlModel(IDeviceService deviceService,
                                        string deviceId,
                                        string gatewayId,
                                        string clusterId,
                                        string endpoint,
                                        Outcap outcap) : base(clusterId, endpoint, deviceId, gatewayId)
        {
            this.DeviceService = deviceService;
            this.DeviceID = deviceId;
            this.GatewayID = gatewayId;
            this.clusterId = clusterId;
            this.endpoint = endpoint;

            GetInitialValues(outcap);
        }

        public bool IsMirrorToggled
        {
            get => isMirrorToggled;
            set
            {
                // Skipping equal values avoids a write when the binding sets the switch to the
                // value it already shows.
                if (value != isMirrorToggled)
                {
                    SetProperty(ref isMirrorToggled, value);
                    OnSwitchStateChanged();
                }
            }
        }

        public override void UpdateControl(Outcap outcap)
        {
            var isMirrorToggled = Helper.Helper.TryGetAttribute<bool>(outcap, "0003");

            // Writes the field through SetProperty under the public property's name, so the switch
            // refreshes but the setter, and with it the device write, is bypassed.
            SetProperty(ref this.isMirrorToggled, isMirrorToggled, nameof(IsMirrorToggled));
        }

        private void OnSwitchStateChanged()
        {
            // Runs the write off the calling thread, so the setter returns without waiting for the
            // device; a failed write turns the switch back.
            bool requested = IsMirrorToggled;
            _ = Task.Run(() =>
            {
                List<Value> values = new List<Value>();

                values.Add(new Value()
                {
                    id = "0003",
                    datatype = Constants.ToDescriptionString(DataType.Boolean),
                    value = IsMirrorToggled
                });

                return DeviceService.WriteAttributes(DeviceID, endpoint, clusterId, values, null);
            }).ContinueWith(task => Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                if (isMirrorToggled == requested)
                    SetProperty(ref isMirrorToggled, !requested, nameof(IsMirrorToggled));
            }), TaskContinuationOptions.NotOnRanToCompletion);
        }
    }
}
