/*
 * Backs the application settings and about screen. The constructor wires the navigation commands,
 * resolves services through DependencyService and then fills the version text, the build line, the
 * expert-mode flag and, when an update is reported, a tappable update description. The imprint and
 * terms commands open web pages built from the stored login response's channel info and log an
 * analytics event. Every tenth tap on the version number toggles a stored "enable_expert_mode" key
 * that decides whether the build line is shown. That key outlives this instance, so a new view
 * model reads it back when it sets up the page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Analytics;
using ZenriDex.Data;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.General;
using ZenriDex.Views.Settings;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Settings
{
    public class ApplicationSettingsPageViewModel :  ViewModelBase
    {
        INavigation _navigation;
        IAnalytics _analytics;
        /// <summary>
        /// Counts version-number taps for this instance only and is never reset, so taps 10, 20, 30
        /// and so on each toggle expert mode.
        /// </summary>
        private int tapCount;

        private string build;
        public ICommand UpdateAppCommand { get; }
        public ICommand ImprintCommand { get; }
        public ICommand TermsAndConditionCommand { get; }
        public ICommand LicenceCommand { get; }
        public ICommand AppearanceTappedCommand { get; }
        public ICommand TappedVersionNumberCommand { get; }
        public ICommand UserSettingsTappedCommand { get; }

        private string version;
        public string Version
        {
            get { return version; }
            set
            {
                SetProperty(ref version, value);
            }
        }
        public string Build
        {
            get { return build; }
            set
            {
                SetProperty(ref build, value);
            }
        }

        private bool showBuild;
        public bool ShowBuild
        {
            get { return showBuild; }
            set
            {
                SetProperty(ref showBuild, value);
            }
        }

        private FormattedString _updateDescription = new FormattedString();
        public FormattedString UpdateDescription
        {
            get => _updateDescription;
            set => SetProperty(ref _updateDescription, value);
        }

        private bool _isUpdateAvailable;
        public bool IsUpdateAvailable
        {
            get => _isUpdateAvailable;
            set
            {
                SetProperty(ref _isUpdateAvailable, value);
            }
        }
        /// <summary>
        /// A second IAnalytics reference, resolved separately in the constructor; the imprint and
        /// terms handlers log through this field.
        /// </summary>
        IAnalytics analytics;

        private readonly ISimpleStorage simpleStorage;

        public ApplicationSettingsPageViewModel(INavigation navigation)
        {
            _navigation = navigation;

            _analytics = DependencyService.Get<IAnalytics>();

            ImprintCommand = new Command(OnImprintCommand);
            TermsAndConditionCommand = new Command(OnTermsAndConditionCommand);
            LicenceCommand = new Command(OnLicenceCommand);
            TappedVersionNumberCommand = new Command(TappedVersionNumber);
            UserSettingsTappedCommand = new Command(UserSettingsTapped);
            AppearanceTappedCommand = new Command(AppearanceTapped);
            // The lambda wraps the async update so Command gets a plain action; the update span
            // built in SetAboutPageUi binds this same command, so it has to exist before that
            // call.
            UpdateAppCommand = new Command(async () =>
            {
                await OnUpdateApp();
            });


            analytics = DependencyService.Get<IAnalytics>();
            simpleStorage = DependencyService.Get<ISimpleStorage>();
            
            // Runs last because it reads simpleStorage and UpdateAppCommand, which are both
            // assigned above.
            SetAboutPageUi();
        }

        async Task OnUpdateApp()
        {
            await Helper.Helper.LaunchExternalBrowser(DependencyService.Get<IPlatformInfo>().GetAppStoreUrl());
        }

        void OnImprintCommand(object obj)
        {
            // The imprint path is taken from the channel info of the login response kept in the
            // app state, and GenerateApplicationUrl turns it into the page URL.
            var info = ((App)Application.Current).State.GetLoginResponse.data.channelInfo;

            Helper.Helper.NavigatePage(new DALROFENWebPage(Helper.Helper.GenerateApplicationUrl(info.webPaths.imprint),
                Helper.Helper.GetLocalizedString("about_screen_imprint"), false));

            analytics.TrackImprintScreen();
        }

        void OnTermsAndConditionCommand(object obj)
        {
            var info = ((App)Application.Current).State.GetLoginResponse.data.channelInfo;

            Helper.Helper.NavigatePage(new DALROFENWebPage(Helper.Helper.GenerateApplicationUrl(info.webPaths.userTerms),
                Helper.Helper.GetLocalizedString("about_screen_use_terms"), false));
            analytics.TrackUserTermsScreen();
        }

        void OnLicenceCommand(object obj)
        {
            Helper.Helper.NavigatePage(new LicensesPage());
        }

        private void SetAboutPageUi()
        {
            IPlatformInfo platform = DependencyService.Get<IPlatformInfo>();
            string v = platform.GetVersion();
            string b = platform.GetBuild();

            // For version "2.4.1" and build "312" this gives "2.4.1  (312)", with two spaces
            // before the parenthesis.
            Version = $"{v}  ({b})";

            IConfigurationService configuration = DependencyService.Get<IConfigurationService>();
            DateTime buildDate = configuration.GetBuildDate();

            string commitId = configuration.GetCommitId();

            // The localized format string gets the build date as {0} and the commit id as {1}.
            Build = string.Format(Helper.Helper.GetLocalizedString("about_screen_build"), 
                buildDate, commitId);

            // Only the key's presence matters, not its stored value; without the key ShowBuild
            // keeps its default of false.
            if (simpleStorage.HasKey("enable_expert_mode"))
            {
                ShowBuild = true;
            }

            var versionValidationResult =  
                DependencyService.Get<IAppUpdate>().GetValidVersioningPolicy();

            // Item1 carries the policy whose CurrentApplicationVersion is displayed, and Item3
            // decides whether an update is offered.
            var current = versionValidationResult.Item1;
            if (versionValidationResult.Item3)
            {
                IsUpdateAvailable = true;
                // Spans in order: localized description, the new version in bold (empty text if
                // null), a bullet separator, then a tappable "update now" span. If Item3 is false,
                // UpdateDescription stays the empty FormattedString and IsUpdateAvailable stays
                // false.
                var fs = new FormattedString();
                fs.Spans.Add(GetSpan(Helper.Helper.GetLocalizedString("app_update_dialog_description_mandatory_new_version")));
                fs.Spans.Add(GetSpan(current.CurrentApplicationVersion ?? "", true));
                fs.Spans.Add(GetSpan(" • "));
                var span = GetSpan(Helper.Helper.GetLocalizedString("app_update_dialog_update_now") ?? "", false, true, UpdateAppCommand);
                fs.Spans.Add(span);

                UpdateDescription = fs;
                
            }
            
        }

        /// <summary>
        /// Bold picks the SpanBold14 style, otherwise SpanSemiBold14. Interactive spans get a
        /// single-tap recognizer that runs the given command and take the main_app_color resource,
        /// and others take Gray3. Because the colour is set as a dynamic resource, it follows later
        /// changes to that resource.
        /// </summary>
        private Span GetSpan(string text, bool boldStyle = false, bool isInteractive = false, ICommand command = null)
        {
            string style = boldStyle ? "SpanBold14" : "SpanSemiBold14";
            Span span = new Span()
            {
                Style = Helper.Helper.GetStyle(style),
                Text = text
            };
            if (isInteractive)
            {
                span.GestureRecognizers.Add( new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1,
                    Command = command
                });
                span.SetDynamicResource(Span.TextColorProperty, "main_app_color");
            }
            else
            {
                span.SetDynamicResource(Span.TextColorProperty, "Gray3");
            }
            return span;
        }
        
        private void TappedVersionNumber()
        {
            tapCount++;
            // Example: on tap 10 the key is absent, so "1" is stored and the build line appears;
            // on tap 20 the key is found, so it is deleted and the line is hidden.
            if (tapCount % 10 == 0)
            {
                if (!simpleStorage.HasKey("enable_expert_mode"))
                {
                    simpleStorage.Put("enable_expert_mode", "1");
                    ShowBuild = true;
                }
                else
                {
                    simpleStorage.Delete("enable_expert_mode");
                    ShowBuild = false;
                }
            }
        }

        private void UserSettingsTapped(object obj)
        {
            Helper.Helper.NavigatePage(new MyAccountPage());
        }

        private void AppearanceTapped(object obj)
        {
            Helper.Helper.NavigatePage(new AppearanceSettings());
        }
    }
}
