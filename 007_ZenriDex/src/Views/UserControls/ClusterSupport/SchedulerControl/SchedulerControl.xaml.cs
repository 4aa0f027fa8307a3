/*
 * Builds a scheduler tile that binds a SchedulerControlModel made from the listener, endpoint and
 * cluster id, then shows two SVG icons.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.SchedulerControl {
    using Xamarin.Forms;
    
    
    public partial class SchedulerControl : Xamarin.Forms.Grid {

		public SchedulerControl(ISchedulerClickedListener schedulerClickedListener, string endpoint, string clusterId)
		{
			InitializeComponent();

			BindingContext = new SchedulerControlModel(schedulerClickedListener, endpoint, clusterId);

			// Runs after InitializeComponent, which creates the named image fields.
			schedulerImage.Source = Helper.Helper.GetSvgImageSource("scheduler.svg");
			arrowImage.Source = Helper.Helper.GetSvgImageSource("list_arrowright_white.svg");
		}
    }
}
