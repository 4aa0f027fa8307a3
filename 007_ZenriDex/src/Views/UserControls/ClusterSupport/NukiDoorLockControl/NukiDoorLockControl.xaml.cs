/*
 * Builds the card from its XAML and binds it to the given model, whose StatusText and
 * IsNukiControlVisible drive its labels and visibility.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.NukiDoorLockControl
{
    public partial class NukiDoorLockControl : Xamarin.Forms.StackLayout
    {
		public NukiDoorLockControl(NukiDoorLockControlModel nukiDoorLockControlModel)
        {
      
            InitializeComponent();
            this.BindingContext = nukiDoorLockControlModel;
           
		}
	}
}
