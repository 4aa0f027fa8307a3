/*
 * View model for the app update popup. The constructor takes the update config and picks a title
 * for either an optional update or an unsupported version. It then builds the message as styled
 * spans with the new version in bold. Three commands open the store page, close the popup or exit
 * the app through platform services.
 */
using System;
using System.Windows.Input;
using Plugin.FirebasePushNotification;
using ZenriDex.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Controls.AppUpdateControl
{
    public class AppUpdateControlViewModel: ViewModelBaseFody
    {
        public ICommand AcceptUpdateCommand { get; protected set; }
        public ICommand CancelUpdateCommand { get; protected set; }
        public ICommand ExitAppCommand { get; protected set; }

        /// <summary>
        /// Used only to build UpdateMessage in the constructor, so the message is not rebuilt if
        /// IsOptionalUpdate changes later.
        /// </summary>
        private readonly string newVersion;

        FormattedString _updateMessage;
        public FormattedString UpdateMessage
        {
            get => _updateMessage;
            set => SetProperty(ref _updateMessage, value);
        }

        string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        string _currentVersion;
        public string CurrentVersion
        {
            get => _currentVersion;
            set => SetProperty(ref _currentVersion, value);
        }
        
        bool _isOptionalUpdate;
        public bool IsOptionalUpdate
        {
            get => _isOptionalUpdate;
            set => SetProperty(ref _isOptionalUpdate, value);
        }

        public AppUpdateControlViewModel(AppUpdateConfig config)
        {
            // Set first because both the title and GetString read it.
            IsOptionalUpdate = config.IsOptionalUpdate;
            newVersion = config.NewVersion;
            CurrentVersion = AppInfo.VersionString;
            Title = IsOptionalUpdate ?
                Helper.Helper.GetLocalizedString("app_update_dialog_update_available_title") :
                Helper.Helper.GetLocalizedString("app_update_dialog_not_supported_version_title");

            // Only cancel closes the popup; accept opens the store page and exit goes to the
            // platform, and neither closes the popup here.
            AcceptUpdateCommand = new Command(async () => await OnAcceptUpdateAsync());
            CancelUpdateCommand = new Command(OnCancelUpdate);
            ExitAppCommand = new Command(OnExitApp);

            UpdateMessage = GetString(newVersion);
        }

        /// <summary>
        /// When IsOptionalUpdate is true, the message is one text span followed by the bold
        /// version. Otherwise the bold version sits between two text spans.
        /// </summary>
        FormattedString GetString(string newVersion)
        {
            var formattedString = new FormattedString();

            if (IsOptionalUpdate)
            {
                formattedString.Spans.Add(GetSpan(Helper.Helper.GetLocalizedString("app_update_dialog_description_mandatory_new_version")));
                formattedString.Spans.Add(GetSpan(newVersion, boldStyle: true));
            }
            else
            {
                formattedString.Spans.Add(GetSpan(Helper.Helper.GetLocalizedString("app_update_dialog_description_non_mandatory_new_version_part_1")));
                formattedString.Spans.Add(GetSpan(newVersion, boldStyle: true));
                formattedString.Spans.Add(GetSpan(Helper.Helper.GetLocalizedString("app_update_dialog_description_non_mandatory_new_version_part_2")));
            }

            return formattedString;
        }

        /// <summary>
        /// Bold spans use the SpanBold16 style and all others use SpanSemiBold16, both looked up by
        /// key through the helper.
        /// </summary>
        Span GetSpan(string text, bool boldStyle = false)
        {
            var style = boldStyle ? "SpanBold16": "SpanSemiBold16";
            return new Span
            {
                Style = Helper.Helper.GetStyle(style),
                Text = text
            };
        }

        void OnExitApp(object obj)
        {
            DependencyService.Get<IPlatformInfo>().ExitApp();
        }

        void OnCancelUpdate(object obj)
        {
            Helper.PopupHelper.ClosePopup<AppUpdateControl>();
        }

        async System.Threading.Tasks.Task OnAcceptUpdateAsync()
        {
            await Helper.Helper.LaunchExternalBrowser(DependencyService.Get<IPlatformInfo>().GetAppStoreUrl());
        }
    }
}
