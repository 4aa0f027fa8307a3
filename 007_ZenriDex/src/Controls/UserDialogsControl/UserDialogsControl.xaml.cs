/*
 * Shows a pop-up alert built from a config and lets callers either await the user's answer or just
 * show it. The awaitable path stores a completion source in a static field, pushes the popup, and
 * finishes when the callback given to the view model runs or the token is cancelled, popping the
 * popup first. While the page is visible it listens for a message whose text replaces the shown
 * message.
 */
using FFImageLoading.Svg.Forms;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using ZenriDex.Helper;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZenriDex.Controls.UserDialogsControl
{
    public partial class UserDialogsControl : PopupPage
    {
        /// <summary>
        /// Static, so it holds only the latest awaitable dialog's pending answer; each async call
        /// replaces it.
        /// </summary>
        private static TaskCompletionSource<bool?> completionSource;

        public UserDialogsControl(UserDialogAlertConfig userDialogAlertConfig, Action<bool?> callback = null)
        {
            InitializeComponent();

            this.BindingContext = new UserDialogsControlViewModel(userDialogAlertConfig, callback);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            MessagingCenter.Subscribe<object, string>(this, Constants.Messages.DYNAMIC_ALERT_TEXT, OnDynamicValueGenerated);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<object, string>(this, Constants.Messages.DYNAMIC_ALERT_TEXT);
        }

        void OnDynamicValueGenerated(object arg1, string message)
        {
            if (this.BindingContext is UserDialogsControlViewModel vm)
            {
                vm.Info = message;
                // The style change is sent to the main thread because the message may arrive on
                // another thread.
                Device.BeginInvokeOnMainThread(() => lblMessage.Style = Helper.Helper.GetStyle("Bold18"));
            }
        }

        public static async Task<bool?> DisplayAlertDialogAsync(UserDialogAlertConfig userDialogAlertConfig, CancellationToken cancellationToken = default)
        {
            var navigation = ((App)Application.Current).MainPage.Navigation;

            var source = new TaskCompletionSource<bool?>();
            completionSource = source;

            // On cancellation the popup is popped and the task completes with null.
            CancellationTokenRegistration registration = default;
            if (cancellationToken != CancellationToken.None)
                registration = cancellationToken.Register(() => OnCompleting());

            var popup = new UserDialogsControl(userDialogAlertConfig, callback: result => OnCompleting(result));
            await navigation.PushPopupAsync(popup);

            // Shared by the callback and cancellation; TrySetResult lets whichever runs first win
            // without later calls throwing.
            async void OnCompleting(bool? result = null)
            {
                await navigation.PopPopupAsync();
                source.TrySetResult(result);
            }

            try
            {
                return await source.Task;
            }
            finally
            {
                registration.Dispose();
            }
        }

        public static void DisplayAlertDialog(UserDialogAlertConfig userDialogAlertConfig)
        {
            var navigation = ((App)Application.Current).MainPage.Navigation;

            // The answer is discarded; the callback only closes the popup.
            var popup = new UserDialogsControl(userDialogAlertConfig, callback: result =>
                            {
                                navigation.PopPopupAsync();
                            });
            navigation.PushPopupAsync(popup);
        }

        void TapInTransparentAreaGestureRecognizer(object sender, EventArgs e)
        {
            // Null here means dismissed without a choice; the null check covers no awaitable
            // dialog ever shown.
            completionSource?.TrySetResult(default(bool?));

            PopupHelper.CloseAllPopups();
        }
    }
}
