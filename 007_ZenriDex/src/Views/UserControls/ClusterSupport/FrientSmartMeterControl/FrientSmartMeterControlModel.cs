/*
 * Backs a bottom-sheet editor for a meter's pulse setting, held in attribute 0300. The constructor
 * and UpdateControl copy that attribute from an Incap into PulseConfigurationValue.
 * OpenBottomSheetCommand shows an entry prefilled with that value. Input that parses as an
 * unsigned 16-bit number is written back to the device as one attribute value, and anything else
 * raises an error toast. The shown value changes only when Incap data arrives, never from the
 * write itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Flurl.Http;
using ZenriDex.Controls;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.FrientSmartMeterControl
{
    public class FrientSmartMeterControlModel : ControlModelBase
    {
        private string pulseConfigurationValue;
        public string PulseConfigurationValue
        {
            get { return pulseConfigurationValue; }
            set
            {
                SetProperty(ref pulseConfigurationValue, value);
            }
        }

        protected IDeviceService DeviceService { get;  }


        public ICommand OpenBottomSheetCommand { get; }
        public FrientSmartMeterControlModel(IDeviceService deviceService,string deviceId, string gatewayId,string endpoint, string clusterId,Incap incap) : base(clusterId, endpoint, deviceId, gatewayId)
        {
            DeviceService = deviceService;
            DeviceID = deviceId;
            GatewayID = gatewayId;
            this.clusterId = clusterId;
            this.endpoint = endpoint;
            OpenBottomSheetCommand = new Command(OpenBottomSheet);

            // Runs last so that DeviceService and the ids are already set, and it fills the
            // entry's starting text.
            GetInitialValues(incap);
        }

        private async void OpenBottomSheet(object obj)
        {
            var entryPresenter = new EntryPresenter(Helper.Helper.GetLocalizedString("frient_smart_meter_title"),PulseConfigurationValue,10,Helper.Helper.GetLocalizedString("save"),keyboard:Keyboard.Numeric);
            var result = await BottomSheetControl.DisplayBottomSheet(entryPresenter);
            // ushort.TryParse accepts only 0 to 65535, so "70000", "-1" or blank text fail, and a
            // null result also falls to the toast branch.
            if (result != null && ushort.TryParse(result.ToString(), out ushort value))
            {
                // Writes attribute 0300 with a 16-bit datatype; PulseConfigurationValue is not
                // changed here and waits for the device's next report through UpdateControl.
                await DeviceService.WriteAttributes(DeviceID, endpoint, clusterId, new List<Value>() { new Value() { id = "0300", datatype = Constants.DataType.UInt16Bit.ToDescriptionString(), value = Helper.Helper.GetHexFromInt(value, 4) } });
            }
            else
            {
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("frient_smart_meter_toast_error_text"), 3, Helper.Helper.GetLocalizedString("ok"));
            }
        }


        private void GetInitialValues(Incap incap)
        {
            if (incap.ContainsKey("0300") && incap["0300"] != null)
            {
                PulseConfigurationValue = incap["0300"].ToString();
            }
        }

        public override void UpdateControl(Incap incap)
        {

            // A missing or null 0300 leaves the previous value shown.
            if (incap.ContainsKey("0300") && incap["0300"] != null)
            {
                PulseConfigurationValue = incap["0300"].ToString();
                
            }
        }
    }
}
