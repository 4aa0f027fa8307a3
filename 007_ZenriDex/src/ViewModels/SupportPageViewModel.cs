/*
 * The support menu: contact (the channel's support web page), latest news (its what's-new web
 * page, shown only when the channel has one) and the feedback page.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Views.General;
using ZenriDex.Views.Settings;

namespace ZenriDex.ViewModels
{
    public class SupportPageViewModel : ViewModelBaseFody
    {
        public SupportPageViewModel()
        {
            // WebPaths is read when the command runs, not when it is built, so each tap uses the
            // login response current at that moment. A missing login response, channel info or
            // path leaves OpenWebPage with null, and the tap does nothing.
            OpenContactPageCommand = new Command(() => OpenWebPage(WebPaths?.support, "settings_support"));
            OpenLatestNewsPageCommand = new Command(() => OpenWebPage(WebPaths?.whatsNew, "whats_new_text"));
            OpenSubmitFeedbackPageCommand = new Command(() => Helper.Helper.NavigatePage(new UserFeedbackPage()));
        }

        public ICommand OpenContactPageCommand { get; }
        public ICommand OpenLatestNewsPageCommand { get; }
        public ICommand OpenSubmitFeedbackPageCommand { get; }
        /// <summary>
        /// Recomputed by OnViewModelActive every time the page becomes active, so it follows the
        /// login response held at that moment.
        /// </summary>
        public bool IsWhatsNewVisible { get; set; }

        /// <summary>
        /// The null-conditional chain gives null as soon as any link is missing.
        /// </summary>
        Models.Responses.WebPaths WebPaths => ((App)Application.Current).State.GetLoginResponse?.data?.channelInfo?.webPaths;

        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            IsWhatsNewVisible = !string.IsNullOrEmpty(WebPaths?.whatsNew);
        }

        void OpenWebPage(string path, string titleKey)
        {
            // A null or empty path skips navigation with no message. Otherwise the path goes
            // through GenerateApplicationUrl, and titleKey is localized for the page title.
            if (!string.IsNullOrEmpty(path))
                Helper.Helper.NavigatePage(new DALROFENWebPage(Helper.Helper.GenerateApplicationUrl(path), Helper.Helper.GetLocalizedString(titleKey)));
        }
    }
}
