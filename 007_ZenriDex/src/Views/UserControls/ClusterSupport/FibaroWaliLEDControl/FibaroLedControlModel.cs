/*
 * Mirrors the device's LED state, held in attribute 0002, as IsSwitchEnabled for a bound switch.
 * Values from Incap data, at construction and in UpdateControl, go straight to the backing field,
 * so they refresh the view without being sent back. Only a change through the property setter
 * starts a background write of 08 or 00.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using ZenriDex.Models.Responses;
using ZenriDex.Data.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Helper;
using System.Threading.Tasks;

namespace ZenriDex.Views.UserControls.ClusterSupport.FibaroWaliLEDControl
{
    public class FibaroLedControlModel : ControlModelBase
    {
        IDeviceService deviceService;

        public FibaroLedControlModel(string deviceId, string clusterId, string endpoint, Incap incap) : base(clusterId, endpoint)
        {
            this.clusterId = clusterId;
            this.endpoint = endpoint;
            DeviceID = deviceId;

            deviceService = DependencyService.Get<IDeviceService>();

            isSwitchEnabled = GetLEDInitialValue(incap);
        }


        private bool isSwitchEnabled;
        public bool IsSwitchEnabled
        {
            get
            {
                return isSwitchEnabled;
            }
            set
            {
                // Ignoring equal values stops a repeated toggle from sending a duplicate write.
                if (value != isSwitchEnabled)
                {
                    SetProperty(ref isSwitchEnabled, value);
                    OnSwitchStateChanged();
                }
            }
        }

        public override void UpdateControl(Incap incap)
        {
            bool incomingSwitchState = GetLEDInitialValue(incap);
                SetProperty(ref isSwitchEnabled, incomingSwitchState, nameof(IsSwitchEnabled));
                
        }

        public bool GetLEDInitialValue(Incap incap)
        {
            // Only the exact string "8" means on; any other result, such as "08", gives false.
            if (string.Equals(Helper.Helper.TryGetAttribute<string>(incap, "0002"), "8"))
                return true;
            else
                return false;
        }

        private void OnSwitchStateChanged()
        {
            // The closure reads IsSwitchEnabled when the task runs, not when it was queued.
            Task.Run(async () =>
            {
                bool requested = IsSwitchEnabled;
                List<Value> values = new List<Value>();
                values.Add(new Value() { id = "0002", datatype = Constants.DataType.UInt8Bit.ToDescriptionString(), value = requested ? "08" : "00" });
                try
                {
                    await deviceService.WriteAttributes(DeviceID, endpoint, clusterId, values);
                }
                catch (Exception)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        if (isSwitchEnabled == requested)
                            SetProperty(ref isSwitchEnabled, !requested, nameof(IsSwitchEnabled));
                    });
                }
            });
        }
    }
}
