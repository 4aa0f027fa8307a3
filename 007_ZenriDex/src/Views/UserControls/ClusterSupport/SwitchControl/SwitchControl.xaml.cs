/*
 * Builds the on/off switch view for one endpoint. It reads the current state from key "0000" of
 * the incap data and binds the view to a SwitchControlModel for cluster "0006" with matching
 * on/off text.
 */
using System;
using Xamarin.Forms;
using ZenriDex.Models.Responses;
using ZenriDex.Helper;

namespace ZenriDex.Views.UserControls.ClusterSupport.SwitchControl
{
    public partial class SwitchControl : StackLayout
    {
        public SwitchControl(string endpoint, Incap incap, SwitchControlStateChangedListener switchControlStateChangedListener)
        {
            InitializeComponent();
            bool isToggled;
            // If the stored value does not parse as a boolean, TryParse leaves isToggled false, so
            // the switch starts off with "off" text.
            Boolean.TryParse(incap["0000"].ToString(), out isToggled);
            switchControl.IsToggled = isToggled;
            var model = new SwitchControlModel(isToggled ? Helper.Helper.GetLocalizedString("device_details_on_text") :
                Helper.Helper.GetLocalizedString("device_details_off_text"), isToggled, switchControlStateChangedListener, "0006", endpoint);
            BindingContext = model;
        }
    }
}
