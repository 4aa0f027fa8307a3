/*
 * Builds a layout whose switch shows an on/off state read from the incap data, then binds the
 * control to a model holding that state, the listener, a fixed code and the endpoint.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Models.Responses;
using ZenriDex.Views.UserControls.ClusterSupport.MaintenanceModeControl;

namespace ZenriDex.Views.UserControls.ClusterSupport.MaintenanceModeControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MaintenanceMode : StackLayout
    {
        public MaintenanceMode(string endpoint, Incap incap, IMaintenaceModeStateChangedListener maintenaceModeStateChangedListener)
        {
            // Must run first, because it creates the XAML elements such as switchControl that the
            // code below uses.
            InitializeComponent();

            // Set switch enabled state
            bool currentActiveState = false;
            try
            {
                // A null entry becomes a null string and text that does not parse fails, so both
                // leave the state false.
                bool.TryParse(incap["0000"]?.ToString(), out currentActiveState);
            }
            catch (KeyNotFoundException)
            {
                // A missing key also defaults the switch to off.
                currentActiveState = false;
            }
            switchControl.IsToggled = currentActiveState;

            var model = new MaintenaceModeControlModel(currentActiveState,
                                                    maintenaceModeStateChangedListener,
                                                    "FF82",
                                                    endpoint);
            this.BindingContext = model;
        }
    }
}
