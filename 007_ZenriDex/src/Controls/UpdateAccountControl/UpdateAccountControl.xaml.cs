/*
 * Code-behind for a popup that gets its own fresh view model, with a static helper that shows a
 * new instance only when none of this type is open.
 */
using Rg.Plugins.Popup.Pages;
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.UpdateAccountControl
{
    public partial class UpdateAccountControl : PopupPage
    {        
        public UpdateAccountControl()
        {
            InitializeComponent();
            BindingContext = new UpdateAccountControlViewModel();
        }

        public static void DisplayUpdateAccountControl()
        {
            var popup = new UpdateAccountControl();                
            // The instance is built before the check, so one is created and then dropped when a
            // popup of this type is already showing.
            if (!PopupHelper.IsPopupTypeOpen<UpdateAccountControl>(popup))
            {
                PopupHelper.ShowPopup(popup);
            }
        }
	}
}
