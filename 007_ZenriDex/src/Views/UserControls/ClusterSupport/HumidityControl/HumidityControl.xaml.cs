/*
 * Builds a tappable humidity tile whose view model holds the reading's display text and a tap
 * command. The constructor derives that text from the raw attribute data, assigns the model as the
 * binding context, and then loads the layout. A tap runs the command, which hands the model to the
 * listener.
 */
using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.HumidityControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HumidityControl : StackLayout
    {
        public HumidityControl (IHumidityClickedListener humidityClickedListener, string endpoint, string clusterId, Incap incap)
        {
            // Stays empty when the data has no "0000" entry, so the value label shows blank text.
            string humidityValueStr = string.Empty;

            if (incap.ContainsKey("0000"))
            {
                humidityValueStr = Helper.Helper.ComputeHumidity(incap["0000"].ToString());
            }
            // The model is assigned before the layout loads, so the XAML bindings find the model
            // as soon as the elements are created.
            BindingContext = new HumidityControlModel(humidityClickedListener, endpoint, clusterId, humidityValueStr);

            InitializeComponent ();
        }
    }

    public class HumidityControlModel : ControlModelBase
    {
        IHumidityClickedListener humidityClickedListener;

        private ICommand onHumidityTappedCommand;
        public ICommand OnHumidityTappedCommand {
            get {
                return onHumidityTappedCommand;
            }
        }

        private string humidityValue;

        public string HumidityValue
        {
            get
            {
                return humidityValue;
            }
            set
            {
                SetProperty(ref humidityValue, value, "HumidityValue");
            }
        }

        public HumidityControlModel(IHumidityClickedListener humidityClickedListener, string endpoint, string clusterId, string humidityValue) : base(clusterId, endpoint)
        {
            HumidityValue = humidityValue;
            this.humidityClickedListener = humidityClickedListener;
            // Created once, so the getter always returns the same command instance; the listener
            // is stored first.
            onHumidityTappedCommand = new Command(OnHumidityClicked);
        }

        private void OnHumidityClicked(object obj)
        {
            // The model itself is passed for both parameters.
            humidityClickedListener.OnHumidityGridClicked(this, this);
        }
    }
}
