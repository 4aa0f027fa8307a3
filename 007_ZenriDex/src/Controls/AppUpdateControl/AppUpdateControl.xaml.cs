/*
 * Shows one update popup backed by a view model built from the config; its optional-update flag
 * controls background-tap closing, which button appears and back-button handling.
 */
using Rg.Plugins.Popup.Pages;
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.AppUpdateControl
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AppUpdateControl : PopupPage
	{
		#region Properties

		public AppUpdateControlViewModel ViewModel => (AppUpdateControlViewModel)BindingContext;

		#endregion

		#region Constructors

		private AppUpdateControl(AppUpdateConfig config)
		{
			BindingContext = new AppUpdateControlViewModel(config);

			InitializeComponent();
		}

		#endregion

		public static void DisplayAppUpdateDialog(AppUpdateConfig config)
		{
			// Skips the call while a popup of this type is open, so repeated update checks never
			// stack dialogs.
			if (!PopupHelper.IsPopupTypeOpen<AppUpdateControl>())
				PopupHelper.ShowPopup(new AppUpdateControl(config));
		}

		protected override bool OnBackButtonPressed()
		{
			// For a mandatory update, Back keeps the dialog open: the user updates or exits.
			if (!ViewModel.IsOptionalUpdate)
				return true;

			return base.OnBackButtonPressed();
		}
	}
}
