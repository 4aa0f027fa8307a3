/*
 * Bindable state of the pressure card: the reading with its unit.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.PressureControl
{
    public class PressureControlModel : ControlModelBase
    {
        private string pressureValue;

        public PressureControlModel(string endpoint, string clusterId, string pressureValue) : base(clusterId, endpoint)
        {
            PressureValue = pressureValue;
        }

        public string PressureValue
        {
            get => pressureValue;
            set => SetProperty(ref pressureValue, value);
        }
    }
}
