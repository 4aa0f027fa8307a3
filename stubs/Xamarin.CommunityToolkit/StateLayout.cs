// Stand-in for the Xamarin.CommunityToolkit library (not served here): the StateLayout attached
// properties a layout binds its state to.
namespace Xamarin.CommunityToolkit.UI.Views
{
    public enum LayoutState
    {
        None,
        Loading,
        Saving,
        Success,
        Error,
        Empty,
        Custom
    }

    public static class StateLayout
    {
        public static readonly Xamarin.Forms.BindableProperty CurrentStateProperty =
            Xamarin.Forms.BindableProperty.CreateAttached("CurrentState", typeof(LayoutState), typeof(StateLayout), LayoutState.None);

        /// <summary>Which custom state is shown while CurrentState is Custom.</summary>
        public static readonly Xamarin.Forms.BindableProperty CurrentCustomStateKeyProperty =
            Xamarin.Forms.BindableProperty.CreateAttached("CurrentCustomStateKey", typeof(string), typeof(StateLayout), null);
    }
}
