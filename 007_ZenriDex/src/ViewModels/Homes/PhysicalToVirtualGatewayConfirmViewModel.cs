/*
 * Moves the active physical gateway's devices, rooms, rules and scenes into a new home
 * (virtual_gateway/migrate with the gateway as source) and returns to the start.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Models.Requests;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.ViewModels.Homes
{
    /// <summary>
    /// The selected gateway's id is read when the command runs, not when the view model is built,
    /// so it follows whichever gateway is active at the time of the tap.
    /// </summary>
    public class PhysicalToVirtualGatewayConfirmViewModel : ViewModelBase
    {
        public PhysicalToVirtualGatewayConfirmViewModel()
        {
            RemovePhysicalGatewayCommand = new Command(OnRemovePhysicalGateway);
        }

        public ICommand RemovePhysicalGatewayCommand { get; }

        /// <summary>
        /// This handler is async void because Command takes an Action. The try block catches
        /// failures of the cloud call and of the navigation after it. DisplayIndicator runs before
        /// the try, so an exception from it is not caught here.
        /// </summary>
        async void OnRemovePhysicalGateway()
        {
            var gatewayService = DependencyService.Get<IGatewayService>();
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                // If no gateway is selected, the id is null and the request is still sent with
                // that null id.
                var response = await gatewayService.CloudActionAsync(new PhysicalToVirtualGatewayRequest(gatewayService.GetSelectedGateway()?.gatewayId));
                // The indicator is hidden before the branch, so both the success path and the
                // failure path leave it closed.
                HideIndicator();
                // Success needs the exact, case-sensitive status "ok". A null response or any
                // other status shows the generic error toast and keeps this page open.
                if (string.Equals(response?.status, "ok"))
                    Helper.Helper.PopToRootPage();
                else
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
            catch (Exception e)
            {
                // Only the exception message is logged. After logging, the indicator is closed and
                // the same generic toast as a non-ok status is shown.
                DependencyService.Get<ILogManager>().GetLog().Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(OnRemovePhysicalGateway));
                HideIndicator();
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
        }
    }
}
