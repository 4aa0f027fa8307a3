/*
 * Keeps a carbon monoxide reading as a bindable string for one cluster endpoint and exposes a tap
 * command. A tap hands this model to the listener given at construction. The constructor takes
 * endpoint before clusterId but passes them to the base as clusterId, endpoint.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.COSensorControl
{
    public class COSensorControlModel   :   ControlModelBase
    {

        private ICOSensorValClickedListener iCOSensorValClickedListener;

        private ICommand onCOSendorTappedCommand;
        public ICommand OnCOSendorTappedCommand
        {
            get { return onCOSendorTappedCommand; }
        }

        private string carbonMonoxideValue;
        public string CarbonMonoxideValue
        {
            get { return carbonMonoxideValue; }
            set { SetProperty(ref carbonMonoxideValue, value); }
        }

        public COSensorControlModel(ICOSensorValClickedListener iCOSensorValClickedListener,
            string endpoint , string clusterId , string coValue)   :   base(clusterId, endpoint)
        {
            CarbonMonoxideValue = coValue;
            this.iCOSensorValClickedListener = iCOSensorValClickedListener;
            // The command is built once here and has no setter, so bindings always see this
            // instance.
            onCOSendorTappedCommand = new Command(OnCOValTapped);
        }

        void OnCOValTapped(object obj)
        {
            // The model is passed as both arguments.
            iCOSensorValClickedListener.OnCOGridClicked(this , this);
        }
    }
}
