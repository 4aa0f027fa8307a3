/*
 * Decides whether the signed-in user still has to supply an identity document number, and shows
 * the account update prompt when a flag says so. The check reads everything from the stored login
 * response and treats any missing piece as empty.
 */
using System.Linq;
using ZenriDex.Controls.UpdateAccountControl;
using Xamarin.Forms;

[assembly: Dependency(typeof(ZenriDex.Core.DniCheckService))]
namespace ZenriDex.Core
{
    public class DniCheckService : IDniCheckService
    {
        public bool DoesUserHasInvalidDocumentNumber()
        {

           var loginResponse = ((App)Application.Current).State?.GetLoginResponse;
            // Missing lists become empty lists, so a partial login response makes the check return
            // false instead of throwing.
            var countries = loginResponse?.data?.channelInfo?.mandatoryDNICountries?.countries ?? new System.Collections.Generic.List<string>();
            var invalidValues = loginResponse?.data?.channelInfo?.mandatoryDNICountries?.invalidValues ?? new System.Collections.Generic.List<string>();
            var userCountry = loginResponse?.data?.user?.country;
            var extensionNumber = loginResponse?.data?.user?.extension_DocumentNumber;

            // True only when the user's country is in the list, ignoring case, and the number is
            // null, empty or equal to a listed invalid value. For example, country "abc" with list
            // "ABC" and number "" gives true.
            return !string.IsNullOrEmpty(userCountry) && countries.Any(x => string.Equals(x, userCountry, System.StringComparison.InvariantCultureIgnoreCase))
                && (string.IsNullOrEmpty(extensionNumber) || invalidValues.Any(x => string.Equals(x, extensionNumber, System.StringComparison.InvariantCultureIgnoreCase)));
        }

        public void AskUserToUpdateExtensionNumber()
        {
            if (App.IsExtensionDocumentNumberInvalid)
            {
                UpdateAccountControl.DisplayUpdateAccountControl();
            }
        }
    }
}
