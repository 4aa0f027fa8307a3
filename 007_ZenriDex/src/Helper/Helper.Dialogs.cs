/*
 * Toasts, alerts, confirmations and the busy indicator. They all go through the main page's
 * DisplayAlert on the UI thread; texts that are resource keys are localized first (localized
 * text passes through unchanged, since a missing key gives itself back).
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Helper
{
    public static partial class Helper
    {
        public enum ToastMarginStatus
        {
            Top,
            Bottom
        }

        private static Page AlertPage => GetCurrentActivePage() ?? Application.Current?.MainPage;

        private static Task<bool> DisplayAlertAsync(string title, string message, string accept, string cancel)
        {
            var completion = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    var page = AlertPage;
                    if (page == null)
                    {
                        completion.TrySetResult(false);
                        return;
                    }
                    if (accept == null)
                    {
                        await page.DisplayAlert(title, message, cancel);
                        completion.TrySetResult(false);
                    }
                    else
                    {
                        completion.TrySetResult(await page.DisplayAlert(title, message, accept, cancel));
                    }
                }
                catch (Exception ex)
                {
                    Log($"DisplayAlert - {ex}");
                    completion.TrySetResult(false);
                }
            });
            return completion.Task;
        }

        /// <summary>
        /// Shows a short message; the duration only matters to platforms with real toasts.
        /// </summary>
        public static void ShowToast(string message, int durationInSeconds = 2, string buttonText = null)
        {
            _ = DisplayAlertAsync(null, GetLocalizedString(message), null, GetLocalizedString(buttonText ?? "toast_button_ok", "OK"));
        }

        /// <summary>
        /// Replaces each placeholder (the dictionary keys, e.g. "{0}") by its value first.
        /// </summary>
        public static void ShowFormattedToast(string message, Dictionary<string, string> variables, int durationInSeconds = 2, string buttonText = null)
        {
            ShowToast(ReplaceVariables(GetLocalizedString(message), variables), durationInSeconds, buttonText);
        }

        /// <summary>
        /// As ShowFormattedToast, with a button (e.g. "Retry") that runs the action.
        /// </summary>
        public static void ShowFormattedToastWithButton(string message, Dictionary<string, string> variables, int durationInSeconds, Action action, string buttonText)
        {
            DisplayAlertAsync(null, ReplaceVariables(GetLocalizedString(message), variables), GetLocalizedString(buttonText), GetLocalizedString("toast_button_ok", "OK"))
                .ContinueWith(task =>
                {
                    if (task.Result)
                    {
                        Device.BeginInvokeOnMainThread(() => action?.Invoke());
                    }
                });
        }

        private static string ReplaceVariables(string text, Dictionary<string, string> variables)
        {
            if (text == null || variables == null)
            {
                return text;
            }
            foreach (var variable in variables)
            {
                text = text.Replace(variable.Key, variable.Value);
            }
            return text;
        }

        public static void showAlert(string title, string message, string buttonText)
        {
            _ = DisplayAlertAsync(GetLocalizedString(title), GetLocalizedString(message), null, GetLocalizedString(buttonText));
        }

        public static Task ShowAlertDialogAsync(string title, string message, string buttonText)
            => DisplayAlertAsync(GetLocalizedString(title), GetLocalizedString(message), null, GetLocalizedString(buttonText));

        /// <summary>
        /// True when the user picks the accept button.
        /// </summary>
        public static Task<bool> ShowConfirmDialog(string title, string message, string acceptText, string cancelText, bool isDestructive = false, bool isCancelable = true)
            => DisplayAlertAsync(GetLocalizedString(title), GetLocalizedString(message), GetLocalizedString(acceptText), GetLocalizedString(cancelText));

        /// <summary>
        /// The busy state of the main page drives the platform's activity indicator.
        /// </summary>
        public static void ShowIndicator(string message)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (Application.Current?.MainPage != null)
                {
                    Application.Current.MainPage.IsBusy = true;
                }
            });
        }

        public static void HideIndicator()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (Application.Current?.MainPage != null)
                {
                    Application.Current.MainPage.IsBusy = false;
                }
            });
        }

        /// <summary>
        /// A rule that sends notifications is useless while the phone blocks them, so the user is
        /// offered the notification settings. Coming back from the background (i.e. from those
        /// settings) does not ask again.
        /// </summary>
        public static void ShowPushNotificationDisablePopup(bool fromBackground)
        {
            var platformInfo = DependencyService.Get<IPlatformInfo>();
            if (platformInfo == null || fromBackground || platformInfo.IsPushNotificationEnabled())
            {
                return;
            }

            ShowConfirmDialog("push_notification_disabled_title", "push_notification_disabled_message", "push_notification_open_settings", "cancel")
                .ContinueWith(task =>
                {
                    if (task.Result)
                    {
                        Device.BeginInvokeOnMainThread(platformInfo.OpenPushNotificationSettings);
                    }
                });
        }
    }
}
