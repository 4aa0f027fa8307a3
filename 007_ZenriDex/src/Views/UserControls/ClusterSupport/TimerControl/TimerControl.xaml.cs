/*
 * Builds a grid whose bindings come from a TimerControlModel holding the listener, endpoint and
 * cluster id, and sets its timer and arrow icons from SVG files.
 */
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.TimerControl
{
    public partial class TimerControl : Grid
    {
        public TimerControl(ITimerClickedListener timerClickedListener, string endpoint, string clusterId)
        {
            InitializeComponent();
            // The timer click listener is passed only to the model, so the grid itself holds no
            // reference to it.
            BindingContext = new TimerControlModel(timerClickedListener, endpoint, clusterId);
            timerImage.Source = Helper.Helper.GetSvgImageSource("timer.svg");
            arrowImage.Source = Helper.Helper.GetSvgImageSource("list_arrowright_white.svg");
        }
    }
}
