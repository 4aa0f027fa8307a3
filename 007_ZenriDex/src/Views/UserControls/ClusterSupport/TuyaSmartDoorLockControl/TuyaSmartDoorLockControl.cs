/*
 * Builds a Xamarin.Forms StackLayout from its XAML partial and binds its controls to the door lock
 * model passed to the constructor.
 */
using System.Runtime.CompilerServices;
using Rg.Plugins.Popup.Extensions;
using ZenriDex.Resx;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaSmartDoorLockControl
{
	public partial class TuyaSmartDoorLockControl : StackLayout
	{
		public TuyaSmartDoorLockControl(TuyaSmartDoorLockControlModel tuyaSmartDoorLockControlModel)
		{
			InitializeComponent();
			// Set after InitializeComponent so the XAML-created children inherit this model as
			// their binding source.
			BindingContext = tuyaSmartDoorLockControlModel;
		}
	}
}
