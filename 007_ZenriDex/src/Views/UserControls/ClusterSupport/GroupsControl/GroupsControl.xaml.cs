/*
 * Builds a Grid whose bindings resolve against a GroupsControlModel made from the listener,
 * endpoint and cluster id, then loads two SVG images.
 */
using ZenriDex.Helper;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.GroupsControl
{
	public partial class GroupsControl : Grid
    {
		public GroupsControl (IGroupsClickedListener groupsClickedListener, string endpoint, string clusterId)
        {
            InitializeComponent ();
            // Set after InitializeComponent, so the XAML-named elements exist before they bind.
            BindingContext = new GroupsControlModel(groupsClickedListener, endpoint, clusterId);
	        schedulerImage.Source = Helper.Helper.GetSvgImageSource ("groups.svg");
	        arrowImage.Source = Helper.Helper.GetSvgImageSource("list_arrowright_white.svg");
        }
    }
}
