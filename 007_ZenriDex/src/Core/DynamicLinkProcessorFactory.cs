/*
 * Picks what an app link opens: a gateway invitation link (one of the configured invitation link
 * fragments) opens the invitation popup; other links are ignored.
 */
[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Core.DynamicLinkProcessorFactory))]
namespace ZenriDex.Core
{
    using System;
    using System.Linq;
    using Xamarin.Forms;
    using ZenriDex.Controls.GatewayInvitationControl;
    using ZenriDex.Data.Configuration;
    using ZenriDex.Helper;

    public class DynamicLinkProcessorFactory : IDynamicLinkProcessorFactory
    {
        public void ProcessDynamicLink(Uri uri)
        {
            if (DependencyService.Get<IConfigurationService>().GetInvitationLinkFragments().Any(fragment => uri.ToString().Contains(fragment)))
            {
                Device.BeginInvokeOnMainThread(() => PopupHelper.ShowPopup(new GatewayInvitationControl(uri)));
            }
        }
    }
}
