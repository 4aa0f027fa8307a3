/*
 * Drives the login screen: a carousel of intro slides, an optional background video, login buttons
 * and a hidden environment switch. The constructor resolves the configuration service, sets up the
 * commands and SelectedIndex, then builds the slides. Each activation logs the page view and
 * rereads which sections the configuration enables. The view calls GetGifPos, ShowGif, HideGif and
 * SetVideoVisiblity to control the gif slide and the video as the carousel moves. Enough taps
 * reveal a separate layout, and SelectedIndex passes each chosen value to the configuration
 * service as the environment.
 */
using Xamarin.Forms;
using ZenriDex.Views;
using ZenriDex.Helper;
using System.Collections.ObjectModel;
using ZenriDex.Data.Configuration;
using System;
using System.ComponentModel;
using System.Windows.Input;
using ZenriDex.Models.Configuration;
using ZenriDex.Analytics;
using System.Runtime.CompilerServices;
using Xamarin.CommunityToolkit.Core;
using ZenriDex.Models.Responses;
using System.Collections.Generic;
using System.Linq;
using ZenriDex.Controls;

namespace ZenriDex.ViewModels
{
    public class LoginPageV2ViewModel : ViewModelBase
    {
        ZenriDex.PlatformInterfaces.ILogger logger;
        /// <summary>
        /// Counts taps on TapCommand for the whole life of the view model; it is never reset.
        /// </summary>
        private int tapCount;
		private IConfigurationService configurationService;
        #region properties

        private bool signInRequired;

        /// <summary>
        /// Raised by RaisePropertyChanged below, separately from whatever notification SetProperty
        /// performs for the other properties.
        /// </summary>
        public event PropertyChangedEventHandler SignInPropertyChanged;
        public bool SignInRequired
        {
            get { return signInRequired; }
            // Private setter, so only this class decides whether sign-in is needed; it notifies
            // through SignInPropertyChanged rather than SetProperty.
            private set
            {
                signInRequired = value;
                RaisePropertyChanged(nameof(SignInRequired));
            }
        }

        private string email;
        public string Email
        {
            get { return email; }
            set
            {
                SetProperty(ref email, value);
            }
        }

        private string password;
        public string Password
        {
            get { return password; }
            set
            {
                SetProperty(ref password, value);
            }
        }

        private string message;
        public string Message
        {
            get { return message; }
            set
            {
                SetProperty(ref message, value);
            }
        }

        private bool footerVisibility;
        public bool FooterVisibility
        {
            get { return footerVisibility; }
            set
            {
                SetProperty(ref footerVisibility, value);
            }
        }

        private bool isButtonEnabled;
        public bool IsButtonEnabled
        {
            get { return isButtonEnabled; }
            set { SetProperty(ref isButtonEnabled, value); }
        }

        private LoginResponse loginResponse;
        public LoginResponse LoginResponse
        {
            get { return loginResponse; }
            set
            {
                SetProperty(ref loginResponse, value);
            }
        }

        private bool layoutVisibility;
        public bool LayoutVisibility
        {
            get { return layoutVisibility; }
            set
            { 
                SetProperty(ref layoutVisibility, value); 
            }
        }

        private bool exploreVisibility;
        public bool ExploreVisibility
        {
            get { return exploreVisibility; }
            set
            {
                SetProperty(ref exploreVisibility, value);
            }
        }

        private bool showVideo;
        public bool ShowVideo
        {
            get { return showVideo; }
            set
            {
                SetProperty(ref showVideo, value);
            }
        }

        private ObservableCollection<ILoginScreenModel> carouselItemSource;
        public ObservableCollection<ILoginScreenModel> CarouselItemSource
        {
            get { return carouselItemSource; }
            set
            {
                SetProperty(ref carouselItemSource, value);
            }
        }
        #endregion

        ICommand tappedCommand;
        public ICommand TapCommand => tappedCommand;
        public ICommand LoginButtonClickCommand { get; private set; }
        public ICommand InfoButtonClicked { get; private set; }

        private MediaSource videoSource;
        public MediaSource VideoSource
        {
            get { return videoSource; }
            set
            {
                SetProperty(ref videoSource, value);
            }
        }
        
        private LoginScreenModel lastLoginScreenModel;

        public LoginPageV2ViewModel()
        {
            logger = DependencyService.Get<ZenriDex.PlatformInterfaces.ILogManager>().GetLog();
            configurationService = DependencyService.Get<IConfigurationService>();
            LoginButtonClickCommand = new Command(OnLoginButtonCliked);
            InfoButtonClicked = new Command(OnRegisterButtonClicked);
            tappedCommand = new Command(OnTappedCommand);
            IsButtonEnabled = true;
            SignInRequired = true;
            // Must stay after configurationService is assigned, because the SelectedIndex setter
            // calls configurationService.SetEnvironment.
            SelectedIndex = configurationService.SetSegmentedControlIndex();
            SetupLoginPageV2();
        }


        /// <summary>
        /// Builds five slides, one per template A to E, from localized strings and bundled assets,
        /// then publishes them as CarouselItemSource.
        /// </summary>
        private void SetupLoginPageV2() {
            LoginScreenModel modelA = new LoginScreenModel(
                1,
                Helper.Helper.GetLocalizedString("login_page_a_title"),
                Helper.Helper.GetLocalizedString("login_page_a_subtitle"),
                true,
                "https://storage.googleapis.com/gtv-videos-bucket/sample/BigBuckBunny.mp4",
                LoginScreenModel.Template.A
            );

            LoginScreenModelC modelC = new LoginScreenModelC(
                2,
                Helper.Helper.GetLocalizedString("login_page_C_title"),
                new string[]
                {
                    Helper.Helper.GetLocalizedString("login_page_C_electricity"),
                    Helper.Helper.GetLocalizedString("login_page_C_lights"),
                    Helper.Helper.GetLocalizedString("login_page_C_appliances"),
                    Helper.Helper.GetLocalizedString("login_page_C_comfort"),
                    Helper.Helper.GetLocalizedString("login_page_C_security"),
                    Helper.Helper.GetLocalizedString("login_page_C_voice_assistant")
                }
            );

            LoginScreenModelB modelB = new LoginScreenModelB(
                3,
                Helper.Helper.GetLocalizedString("login_page_B_title"),
                Helper.Helper.GetLocalizedString("login_page_B_subtitle"),
                "compatible_brands.gif"
            );

            LoginScreenModelD modelD = new LoginScreenModelD(
                    4,
                    Helper.Helper.GetLocalizedString("login_page_D_title"),
                    new EntryDList []
                    {
                        new EntryDList()
                        {
                            Title= Helper.Helper.GetLocalizedString("login_page_D_item_1_title"),
                            Description= Helper.Helper.GetLocalizedString("login_page_D_item_1_subtitle"),
                            IconSource= ImageSource.FromFile("support.png"),
                        },
                        new EntryDList()
                        {
                            Title= Helper.Helper.GetLocalizedString("login_page_D_item_2_title"),
                            Description= Helper.Helper.GetLocalizedString("login_page_D_item_2_subtitle"),
                            IconSource= ImageSource.FromFile("help.png"),
                        },
                    }
            );

            LoginScreenModel modelE = new LoginScreenModel(
                5,
                Helper.Helper.GetLocalizedString("login_page_E_title"),
                Helper.Helper.GetLocalizedString("login_page_E_subtitle"),
                false,
                null,
                LoginScreenModel.Template.E
            );

            List<ILoginScreenModel> carouselItemSource = new List<ILoginScreenModel>
            {
                modelA,
                modelB, 
                modelC, 
                modelD,
                modelE
            };

            // Sorting by PageID decides the carousel order, so the order of the list literal above
            // does not matter.
            carouselItemSource = carouselItemSource.OrderBy(f => f.PageID).ToList();

            CarouselItemSource = new ObservableCollection<ILoginScreenModel>();
            CarouselItemSource.AddRange(carouselItemSource);
            // The video source is set only when some slide asks for video; otherwise ShowVideo is
            // false and VideoSource stays null, since this runs from the constructor.
            if (CarouselItemSource.Any(s => s.ShowVideo))
            {
                ShowVideo = true;
                VideoSource = new FileMediaSource()
                {
                    File = "ms-appx:///background_slide_1.mp4",
                };
            }
            else 
            {
                ShowVideo = false;
            }
        }

        /// <summary>
        /// Returns the PageID of the first template-B slide, not its position in the collection, or
        /// null when no such slide exists.
        /// </summary>
        public int? GetGifPos() {
            if (CarouselItemSource.Any(s => s.TemplateType == LoginScreenModel.Template.B)) {
                return CarouselItemSource.First(s => s.TemplateType == LoginScreenModel.Template.B).PageID;
            }
            return null;
        }

        /// <summary>
        /// Needs a template-B slide that is a LoginScreenModelB: First throws
        /// InvalidOperationException when there is none, and if the type differs the as cast gives
        /// null, so assigning GifSource throws. Restores the same gif name used when the slide was
        /// built.
        /// </summary>
        public void ShowGif() {
            (CarouselItemSource.First(s => s.TemplateType == LoginScreenModel.Template.B) as LoginScreenModelB).GifSource= "compatible_brands.gif";
        }

        /// <summary>
        /// Clearing GifSource is the counterpart of ShowGif and has the same requirement on the
        /// template-B slide.
        /// </summary>
        public void HideGif()
        {
            (CarouselItemSource.First(s => s.TemplateType == LoginScreenModel.Template.B) as LoginScreenModelB).GifSource = null; 
        }

        public void SetVideoVisiblity(bool state) {
            ShowVideo = state;
        }

        /// <summary>
        /// Base activation runs first, then the login page view is tracked, and the explore and
        /// footer flags are reread on every activation so configuration changes appear when the
        /// page returns.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            DependencyService.Get<IAnalytics>().TrackPageLogin();
            ExploreVisibility = configurationService.ShouldShowExploreSection();
            FooterVisibility = configurationService.ShouldLoginFooter();
        }

        private int selectedIndex;
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                SetProperty(ref selectedIndex, value);
                // A value of -1 is replaced by 0 directly in the field after SetProperty has run,
                // so no further notification is raised; for example setting -1 leaves
                // selectedIndex at 0 and calls SetEnvironment(0).
                if (selectedIndex == -1)
                {
                    selectedIndex = 0;
                }

                configurationService.SetEnvironment(selectedIndex);
            }
        }

        /// <summary>
        /// Tracks the click, then opens the OAuth page in a form-sheet modal from the app's main
        /// page rather than through an injected navigation.
        /// </summary>
        void OnLoginButtonCliked(object obj)
        {
            DependencyService.Get<IAnalytics>().TrackLoginButtonClick();
            ((App)Application.Current).MainPage.Navigation.PushModalAsync(new NavigationPageFormSheet(new OAuthPage2()));
        }

        /// <summary>
        /// Opens the same OAuth modal as the login button, but without any analytics call.
        /// </summary>
        void OnRegisterButtonClicked()
        {
            ((App)Application.Current).MainPage.Navigation.PushModalAsync(new NavigationPageFormSheet(new OAuthPage2()));
        }

        /// <summary>
        /// Raises only SignInPropertyChanged; the property name defaults to the caller's name
        /// through CallerMemberName.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string property = null)
        {
            SignInPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        private void OnTappedCommand(object s)
        {
            tapCount++;
            // The check is an equality, so the layout is revealed once, on exactly the configured
            // tap; later taps keep counting but change nothing further.
            if(tapCount  == Constants.NO_OF_CLICK_TO_CHANGE_ENVIRON)
            {
                LayoutVisibility = true;
            }
        }
    }
}
