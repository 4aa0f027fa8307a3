/*
 * The feedback page: a star rating and a comment are sent to the backend (userFeedback) with the
 * user, the home, the client and the app version. A rating of four or five stars then asks for a
 * store review, a lower one thanks the user; a failed send shows the error line under the button.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.General;

namespace ZenriDex.ViewModels.Settings
{
    public class UserFeedbackPageViewModel : ViewModelBaseFody
    {
        /// <summary>The comment editor's MaxLength.</summary>
        const int MaxCommentLength = 765;

        public UserFeedbackPageViewModel()
        {
            CommentPlaceholder = Helper.Helper.GetLocalizedString("feedback_dialogue_comments_placeholder");
            AskToRateMessage = Helper.Helper.GetLocalizedString("confirm_feedback_dialogue_rating_4_5_text");
            GoToAppPlayStore = Helper.Helper.GetLocalizedString("confirm_feedback_dialogue_button_rate");
            SubmitRatingCommand = new Command(SubmitRating);
            // Opens the platform's store review URL in the external browser, then closes the
            // feedback page.
            GoToAppPlayStoreCommand = new Command(async () =>
            {
                await Helper.Helper.LaunchExternalBrowser(DependencyService.Get<IPlatformInfo>().GetAppStoreReviewUrl());
                Helper.Helper.PopCurrentPage();
            });
            DismissCommand = new Command(Helper.Helper.PopCurrentPage);
            DoneCommand = new Command(Helper.Helper.PopCurrentPage);
            OnCustomerSupportClickedCommand = new Command(() =>
            {
                // The support link comes from the login response's channel info; when it is
                // missing or empty, the button does nothing.
                var support = ((App)Application.Current).State.GetLoginResponse?.data?.channelInfo?.webPaths?.support;
                if (!string.IsNullOrEmpty(support))
                    Helper.Helper.NavigatePage(new DALROFENWebPage(Helper.Helper.GenerateApplicationUrl(support), Helper.Helper.GetLocalizedString("settings_support")));
            });
        }

        public ICommand SubmitRatingCommand { get; }
        public ICommand GoToAppPlayStoreCommand { get; }
        public ICommand DismissCommand { get; }
        public ICommand DoneCommand { get; }
        public ICommand OnCustomerSupportClickedCommand { get; }

        public int Rating { get; set; }
        public string Comment { get; set; }
        public string CommentPlaceholder { get; }
        /// <summary>
        /// For example, a 12-character comment gives "12/765"; a null comment counts as 0.
        /// </summary>
        public string LengthMessage => $"{Comment?.Length ?? 0}/{MaxCommentLength}";
        /// <summary>
        /// Submitting stays disabled until at least one star is picked.
        /// </summary>
        public bool IsSubmitRatingEnabled => Rating > 0;
        public bool IsErrorVisible { get; set; }
        public bool IsRatingPopupVisible { get; set; } = true;
        public bool IsPositiveReviewVisible { get; set; }
        public bool IsNegativeReviewVisible { get; set; }
        public string AskToRateMessage { get; }
        public string GoToAppPlayStore { get; }

        async void SubmitRating()
        {
            var state = ((App)Application.Current).State;
            var platform = DependencyService.Get<IPlatformInfo>();
            var gateway = GatewayService.GetSelectedGateway();
            // Besides the rating and comment, the request carries a UTC round-trip ("o")
            // timestamp, the user's sub, the active gateway's id, and whether the user's level on
            // it is "owner". It also carries the runtime platform, user agent, UI locale, and app
            // version and build.
            var request = new UserFeedbackRequest
            {
                action = "userFeedback",
                data = new Models.Requests.Data
                {
                    rating = Rating,
                    comment = Comment ?? string.Empty,
                    ts = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture),
                    user = new Models.Requests.User { sub = state.GetLoginResponse?.data?.user?.sub, gatewayId = gateway?.gatewayId, owner = gateway?.level == "owner" },
                    client = new Client { type = Device.RuntimePlatform, userAgent = platform.GetUserAgent(), locale = CultureInfo.CurrentUICulture.Name },
                    app = new UserApp { version = platform.GetVersion(), build = platform.GetBuild() }
                }
            };
            // Cleared before each attempt, so a retry hides the error from the previous failure.
            IsErrorVisible = false;
            try
            {
                // The response content is not inspected; any send that completes without throwing
                // counts as success.
                await App.WebsocketManager.SendAsync<UserFeedbackRequest, UserFeedbackResponse>(request);
                IsRatingPopupVisible = false;
                // The rating popup closes and exactly one follow-up shows: 4 or 5 stars show the
                // store prompt, and anything below 4 shows the thank-you.
                IsPositiveReviewVisible = Rating >= 4;
                IsNegativeReviewVisible = Rating < 4;
            }
            catch (Exception e)
            {
                // Any exception is logged and the rating popup stays open with the error line, so
                // the user can send again.
                Logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(SubmitRating));
                IsErrorVisible = true;
            }
        }
    }
}
