/*
 * Builds a switch control from the "FF01" entry of the incap map. The entry's text is parsed as a
 * boolean, which sets the switch and picks the localized activated or deactivated label. Both go
 * into a new model that becomes the binding context.
 */
using System;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.WarningDeviceControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WarningDeviceControl : StackLayout
    {
        private bool switchEnabled;

        public WarningDeviceControl(string endpoint, Incap incap, IWarningDeviceControlStateChangedListener warningDeviceControlStateChangedListener)
        {
            InitializeComponent();
            // Without an "FF01" key no model is created, and the BindingContext stays unset.
            if (incap.ContainsKey("FF01"))
            {
                // A failed parse leaves switchEnabled false, so a value such as "yes" shows the
                // deactivated label.
                Boolean.TryParse(incap["FF01"].ToString(), out switchEnabled);
                switchControl.IsToggled = switchEnabled;
                var model = new WarningDeviceControlModel(
                    switchEnabled
                        ? Helper.Helper.GetLocalizedString("device_details_activated")
                        : Helper.Helper.GetLocalizedString("device_details_deactivated"),
                    switchEnabled, warningDeviceControlStateChangedListener, "0502", endpoint);
                BindingContext = model;
            }
        }
    }
}
