/*
 * Deletes the active home (virtual_gateway/delete); the backend's gatewayDeactivated broadcast
 * takes it out of the list. Returns to the start.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Models.Requests;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.ViewModels.Homes
{
    public class RemoveHomeViewModel : ViewModelBase
    {
        public RemoveHomeViewModel()
        {
            RemoveHomeCommand = new Command(OnRemoveHome);
        }

        public ICommand RemoveHomeCommand { get; }

        /// <summary>
        /// The handler follows the same pattern as the physical-to-virtual migration: indicator,
        /// cloud call, then the status check. The request type is the only difference.
        /// </summary>
        async void OnRemoveHome()
        {
            var gatewayService = DependencyService.Get<IGatewayService>();
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                // The id comes from the currently selected gateway. When none is selected, a
                // request with a null id is sent anyway.
                var response = await gatewayService.CloudActionAsync(new RemoveVirtualGatewayRequest(gatewayService.GetSelectedGateway()?.gatewayId));
                HideIndicator();
                // Only an ordinal match with "ok" returns to the root page. A null response or any
                // other status leaves the user here with an error toast.
                if (string.Equals(response?.status, "ok"))
                    Helper.Helper.PopToRootPage();
                else
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
            catch (Exception e)
            {
                // A thrown call is handled like a failed status, apart from the log entry. The
                // indicator is closed and the generic error toast is shown.
                DependencyService.Get<ILogManager>().GetLog().Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(OnRemoveHome));
                HideIndicator();
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
        }
    }
}
