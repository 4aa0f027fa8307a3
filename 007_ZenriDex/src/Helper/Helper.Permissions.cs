/*
 * Permission request flow shared by the features that need the microphone or the location.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    public static partial class Helper
    {
        /// <summary>
        /// Asks for the permission when not yet granted. When the system no longer shows its own
        /// dialog (denied before), the user is offered the app settings instead; defaultValue is
        /// then the answer.
        /// </summary>
        public static async Task<bool> RequestPermissionsAsync<T>(T permission, string title, string message, string openSettingsText, string cancelText, bool defaultValue) where T : Permissions.BasePermission
        {
            var status = await permission.CheckStatusAsync();
            if (status == PermissionStatus.Granted)
            {
                return true;
            }

            if (status != PermissionStatus.Denied || Device.RuntimePlatform != Device.iOS)
            {
                status = await Device.InvokeOnMainThreadAsync(permission.RequestAsync);
                if (status == PermissionStatus.Granted)
                {
                    return true;
                }
            }

            if (await ShowConfirmDialog(title, message, openSettingsText, cancelText))
            {
                AppInfo.ShowSettingsUI();
            }
            return defaultValue;
        }
    }
}
