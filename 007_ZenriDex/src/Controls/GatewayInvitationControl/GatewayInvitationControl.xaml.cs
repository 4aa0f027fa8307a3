/*
 * Shows a popup for a gateway invitation link: the static entry builds the page for a URI, the
 * constructor gives it a view model made from that URI, and the invite is checked each time the
 * page appears.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.GatewayInvitationControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GatewayInvitationControl : PopupPage
    {
        /// <summary>
        /// Throws if BindingContext is replaced with another type.
        /// </summary>
        public GatewayInvitationControlViewModel ViewModel => (GatewayInvitationControlViewModel)BindingContext;

        public GatewayInvitationControl(Uri uri)
        {
            InitializeComponent();
            BindingContext = new GatewayInvitationControlViewModel(uri);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, not only the first.
            ViewModel.CheckInvite();
        }

        public static void DisplayGatewayInvitationDialog(Uri uri)
        {
            GatewayInvitationControl dialog = new GatewayInvitationControl(uri);
            // The dialog and its view model are built even when this check then discards them.
            if (!Helper.PopupHelper.IsPopupTypeOpen<GatewayInvitationControl>(dialog))
            {
                Helper.PopupHelper.ShowPopup(dialog);
            }
        }
    }
}
