/*
 * Backs a page for editing a selected hub (gateway) and shows its name, location, time zone and
 * temperature unit. When the page becomes active, it builds an EdithubPageModel from the app's
 * selected gateway and listens for gateway-info messages so the display stays current. Name and
 * location edits go through a prompt dialog and then to IGatewayService. A new picture is picked
 * from the gallery and uploaded the same way. The two constructor flags decide which navigation
 * stack the settings pages are pushed onto and which sections (Z-Wave, user management, modules)
 * are shown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using PCLAppConfig;
using Plugin.Media;
using Plugin.Media.Abstractions;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using ZenriDex.PlatformInterfaces;

using Xamarin.Forms;

using Constants = ZenriDex.Helper.Constants;

using ZenriDex.Views;
using ZenriDex.Views.ConnectedModules;
using ZenriDex.Views.Gateways;

namespace ZenriDex.ViewModels
{
    public class EditHubPageViewModel :ViewModelBase
    {
        /// <summary>
        /// Main navigation stack, used for the toolbar close action and for the Z-Wave, users and
        /// modules pages.
        /// </summary>
        private readonly INavigation navigation;
        /// <summary>
        /// Alternate stack, used only by the temperature-unit and time-zone pages when
        /// navigatedFromGatewayActivation is true.
        /// </summary>
        private INavigation editHubPageNavigation;
        private ILogger logger;
        private CancellationTokenSource cancelSrc;
        private IUserDialogs dialogs = UserDialogs.Instance;
        private IGatewayService gatewayService;
        /// <summary>
        /// When true, settings pages are pushed onto editHubPageNavigation and the Z-Wave and
        /// user-management sections are hidden.
        /// </summary>
        private bool navigatedFromGatewayActivation;
        /// <summary>
        /// When true, SetEditHubPage hides the modules section.
        /// </summary>
        private bool isNavigatedFromAddhub;

        public EditHubPageViewModel(INavigation navigation, bool navigatedFromGatewayActivation, INavigation editHubPageNavigation, bool isNavigatedFromAddhub)
        {
            this.navigation = navigation;
            this.navigatedFromGatewayActivation = navigatedFromGatewayActivation;
            this.editHubPageNavigation = editHubPageNavigation;

            logger = DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/project/app/ZalsaTor/ViewModels/EditHubPageViewModel.cs");

            // All commands are created once here, so the bound ICommand getters always return the
            // same instances for the life of the view model.
            changeTempUnit = new Command(OnChangeTempUnitChange);

            changeTimeZone = new Command(OnTimeZoneChange);

            changeLocationCommand = new Command(OnLocationChange);
            changeNameCommand = new Command(OnNameChange);
            onTappedImage = new Command(OnImageTappedCommandAsync);
            gatewayService = DependencyService.Get<IGatewayService>();
            toolbarButtonCommand = new Command(OnToolBarButtonClicked);

            zWaveSettingsSelectedCommand = new Command(OnZwaveSettingsSelected);
            modulesSelectedCommand = new Command(OnModuleCommandSelected);
            editHubUser = new Command(OnEditHubUserCommand);
            this.isNavigatedFromAddhub = isNavigatedFromAddhub;
        }

        /// <summary>
        /// Rebuilds the displayed model on every activation, so values changed on pushed pages show
        /// up when the user returns. It then starts listening for gateway-info updates, which is
        /// paired with the unsubscribe in OnViewModelInactiveAsync.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            App app = (App)Xamarin.Forms.Application.Current;
            SetEditHubPage(app.State.SelectedGateway);

            MessagingCenter.Subscribe<object, GatewayModel>(this, ZenriDex.Helper.Constants.Messages.GATEWAY_INFO_CHANGED, OnCurrentGatewayInfoChanged);
        }

        /// <summary>
        /// Applies a broadcast update only when it is about the gateway currently selected in app
        /// state. For example, a message for gateway "B" while "A" is selected is ignored.
        /// </summary>
        private void OnCurrentGatewayInfoChanged(object o, GatewayModel gatewaymodel)
        {
            App app = (App)Xamarin.Forms.Application.Current;
            if (app.State.SelectedGateway.gatewayId == gatewaymodel.gatewayId)
            {
                SetEditHubPage(gatewaymodel);
            }
        }

        /// <summary>
        /// Stops gateway-info and image-change messages from reaching this instance while the page
        /// is not visible.
        /// </summary>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<Object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED);
            MessagingCenter.Unsubscribe<object, string>(this, ZenriDex.Helper.Constants.Messages.GATEWAY_IMAGE_CHANGED);
        }


        private EdithubPageModel edithubPageModelProp;

        /// <summary>
        /// Bound by the page. The whole object is replaced rather than mutated, because
        /// EdithubPageModel raises no change notifications of its own.
        /// </summary>
        public EdithubPageModel EdithubPageModelProp
        {
            get
            {
                return edithubPageModelProp;
            }
            set
            {
                SetProperty(ref edithubPageModelProp, value);
            }
        }

        /// <summary>
        /// Copies the gateway fields into a fresh model and sets the section visibility flags.
        /// gateway.tempUnit must be non-null because ToLower is called on it. Only "f" or "c", in
        /// any case, is mapped to a localized label. Any other value leaves tempunit null.
        /// </summary>
        private void SetEditHubPage(GatewayModel gateway)
        {

            var model = new EdithubPageModel();

            model.timezone = gateway.timezone;

            string tempUnit = gateway.tempUnit;

            if (string.Equals(tempUnit.ToLower(), "f"))
            {
                model.tempunit = Helper.Helper.GetLocalizedString("f");
            }
            else if (string.Equals(tempUnit.ToLower(), "c"))
            {
                model.tempunit = Helper.Helper.GetLocalizedString("c");
            }

            model.name = gateway.name;
            model.location = gateway.location;
            model.arrowIcon = Helper.Helper.GetSvgImageSource("list_arrowright.svg");

            // Assigning through the property raises a single change notification, so the view
            // rebinds every field at once.
            EdithubPageModelProp = model;


            if(navigatedFromGatewayActivation)
            {
                IsZWaveHub = false;
                IsManageUser = false;
            }
            else
            {
                // A null zwave value counts as false, so the Z-Wave section shows only when the
                // gateway explicitly reports true.
                IsZWaveHub = gateway.zwave.HasValue && gateway.zwave.Value;
                IsManageUser = true;
            }

            if(isNavigatedFromAddhub)
            {
                IsModuleVisible = false;
            }else
            {
                IsModuleVisible = true;
            }
        }

        private ICommand onTappedImage;

        /// <summary>
        /// Starts the pick-and-upload flow without awaiting it. PickImageFromGalleryAsync catches
        /// its own exceptions, so failures surface as a toast rather than escaping the command.
        /// </summary>
        private void OnImageTappedCommandAsync(object obj)
        {
            PickImageFromGalleryAsync();
        }

        /// <summary>
        /// A null MediaFile means the picker returned no photo, and nothing further happens.
        /// Otherwise the busy indicator is shown for the duration of the upload for the selected
        /// gateway. The boolean result from the service chooses between the success and error
        /// toasts.
        /// </summary>
        private async Task PickImageFromGalleryAsync()
        {
        
                try
                {
                    MediaFile file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
                    {
                        PhotoSize = PhotoSize.Medium
                    });

                    if (file != null)
                    {
                        DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                        bool returnVal = await gatewayService.SelectGatewayImage(gatewayService.GetSelectedGateway().gatewayId, file);
                        HideIndicator();
                        if (returnVal)
                        {
                            ShowToast(Helper.Helper.GetLocalizedString("image_changed"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));

                        }
                        else
                        {
                            ShowToast(Helper.Helper.GetLocalizedString("image_changed_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));

                        }
                    }
                }
                catch(Exception e)
                {

                    // Hides the indicator here as well, because an exception thrown during the
                    // upload skips the HideIndicator call in the try block.
                    logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "PickImageFromGalleryAsync");

                    HideIndicator();
                    ShowToast(Helper.Helper.GetLocalizedString("image_changed_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                }

        }

        /// <summary>
        /// Both current values are passed because CallGatewayInfoRequest always sends name and
        /// location together. The field not being edited is resent unchanged.
        /// </summary>
        private void OnNameChange(object obj)
        {
            UpdateName(InputType.Default, EdithubPageModelProp.name, EdithubPageModelProp.location);
        }

        private void OnLocationChange(object obj)
        {

            UpdateLocation(InputType.Default, EdithubPageModelProp.name, EdithubPageModelProp.location);
        }

        public ICommand OnTappedImage
        {
            get { return onTappedImage; }
        }

        /// <summary>
        /// Prompts with the current location pre-filled. The result is sent only when the user
        /// presses OK with non-empty text, so cancelling or clearing the field changes nothing. The
        /// length limit comes from the gateway_name_character_limit app setting, which is shared
        /// with the name prompt.
        /// </summary>
        async Task UpdateLocation(InputType inputType, string name, string location)
        {
            var cancelSource = new CancellationTokenSource();
            var config = new PromptConfig
            {
                Text = location,
                Message = Helper.Helper.GetLocalizedString("update__gateway_location"),
                InputType = inputType,
                OkText = Helper.Helper.GetLocalizedString("toast_button_ok"),
                IsCancellable = true,
                CancelText = Helper.Helper.GetLocalizedString("cancel"),
                MaxLength = Convert.ToInt32(ConfigurationManager.AppSettings["gateway_name_character_limit"])
            };

            PromptResult result = await UserDialogs.Instance.PromptAsync(config, cancelSource.Token);



            if (result.Ok && result.Text.Length > 0)
            {
                 // Keeps the existing name and replaces only the location, for example ("Hub 1",
                 // "Kitchen") becomes ("Hub 1", "Garage").
                 await CallGatewayInfoRequest(name, result.Text);
            }

  
        }

        /// <summary>
        /// Same flow as UpdateLocation, but the prompt is pre-filled with the name and the edited
        /// text replaces the name while the current location is kept.
        /// </summary>
        async Task UpdateName(InputType inputType, string name, string location)
        {
            var cancelSource = new CancellationTokenSource();
            var config = new PromptConfig
            {
                Text = name,
                Message = Helper.Helper.GetLocalizedString("update_gateway_name"),
                InputType = inputType,
                OkText = Helper.Helper.GetLocalizedString("toast_button_ok"),
                IsCancellable = true,
                CancelText = Helper.Helper.GetLocalizedString("cancel"),
                MaxLength = Convert.ToInt32(ConfigurationManager.AppSettings["gateway_name_character_limit"])
            };

            PromptResult result = await UserDialogs.Instance.PromptAsync(config, cancelSource.Token);

            if (result.Ok && result.Text.Length > 0)
            {
                await CallGatewayInfoRequest(result.Text, location);
            }

  

        }

        /// <summary>
        /// Sends name and location to the gateway service behind a busy indicator. Only a status
        /// exactly equal to "ok" (case-sensitive) shows the success toast; any other status or an
        /// exception shows the error toast. The displayed model is not updated here, so the page
        /// changes only through OnCurrentGatewayInfoChanged or the next activation.
        /// </summary>
        private async Task CallGatewayInfoRequest(string name, string location)
        {
            try
            {
                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                var response = await gatewayService.CallGatewayInfoRequestAsync(name, location);
                HideIndicator();

                if (string.Equals(response.status, "ok"))
                {
                    ShowToast(Helper.Helper.GetLocalizedString("gateway_info"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    
                }
                else
                {
                    ShowToast(Helper.Helper.GetLocalizedString("error_gateway"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                }
            }catch(Exception e)
            {

                logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGatewayInfoRequest");

                HideIndicator();
                ShowToast(Helper.Helper.GetLocalizedString("error_gateway"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
            }         
        }

        private void OnChangeTempUnitChange(object obj)
        {
            NavigateToChangeTempUnitPage();
        }

        /// <summary>
        /// After gateway activation, the page is pushed onto the alternate stack on the main
        /// thread. Otherwise the shared Helper.NavigatePage routine handles navigation.
        /// </summary>
        private void NavigateToChangeTempUnitPage()
        {
            if (navigatedFromGatewayActivation)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await editHubPageNavigation.PushAsync(new ChangeTempUnitPage());
                });
            }
            else
            {
                Helper.Helper.NavigatePage(new ChangeTempUnitPage());
            }
        }

        private ICommand changeTempUnit;

        private void OnTimeZoneChange(object obj)
        {
            NavigateToTimeZoneChangePageAsync();
        }

        /// <summary>
        /// Mirrors NavigateToChangeTempUnitPage, choosing the stack from the same flag.
        /// </summary>
        private void NavigateToTimeZoneChangePageAsync()
        {
            if (navigatedFromGatewayActivation)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await editHubPageNavigation.PushAsync(new ChangeTimeZonePage());
                });
            }
            else
            {
                Helper.Helper.NavigatePage(new ChangeTimeZonePage());
            }
        }

        private ICommand changeTimeZone;

        public ICommand ChangeLocationCommand
        {
            get
            {
                return changeLocationCommand;
            }
        }

        public ICommand ChangeNameCommand
        {
            get
            {
                return changeNameCommand;
            }
        }

        public ICommand ChangeTimeZone
        {
            get
            {
                return changeTimeZone; ;
            }
        }

        public ICommand EditHubUser
        {
            get
            {
                return editHubUser;
            }
        }

        public ICommand ChangeTempUnit
        {
            get
            {
                return changeTempUnit; ;
            }
        }

        /// <summary>
        /// Closes the modal first and then returns the main stack to its root page. The two pops
        /// run in this order inside one main-thread callback.
        /// </summary>
        private void OnToolBarButtonClicked(object obj)
        {
            Device.BeginInvokeOnMainThread(async () =>
                        {
                            await navigation.PopModalAsync();
                            await navigation.PopToRootAsync();
                        });
        }

        /// <summary>
        /// Z-Wave settings, user management and connected modules are always pushed onto the main
        /// stack, whichever flag was passed to the constructor.
        /// </summary>
        private async void OnZwaveSettingsSelected(object obj)
        {
            await navigation.PushAsync(new ZWaveSettingsPage());
        }

        private async void OnEditHubUserCommand(object obj)
        {
            await navigation.PushAsync(new ManageUsersPage());
        }

        private async void  OnModuleCommandSelected(object obj)
        {
            await navigation.PushAsync(new ConnectedModulesPage());
        }

        public ICommand ToolbarButtonCommand
        {
            get
            {
                return toolbarButtonCommand;
            }
        }

        public ICommand ZWaveSettingsSelectedCommand
        {
            get
            {
                return zWaveSettingsSelectedCommand;
            }
        }

        public ICommand ModulesSelectedCommand
        {
            get
            {
                return modulesSelectedCommand;
            }
        }

        ICommand changeLocationCommand;
        ICommand changeNameCommand;
        ICommand editHubUser;
        ICommand toolbarButtonCommand;
        ICommand zWaveSettingsSelectedCommand;
        ICommand modulesSelectedCommand;



        private bool isZWaveHub;

        /// <summary>
        /// Bound visibility flag. It is set only in SetEditHubPage, from the activation flag and
        /// the gateway's zwave value.
        /// </summary>
        public bool IsZWaveHub
        {
            get
            {
                return isZWaveHub;
            }
            set
            {
                SetProperty(ref isZWaveHub, value);
            }
        }

        private bool isManageUser;
 
        /// <summary>
        /// True unless the page was reached from gateway activation.
        /// </summary>
        public bool IsManageUser
        {
            get
            {
                return isManageUser;
            }
            set
            {
                SetProperty(ref isManageUser, value);
            }
        }

        private bool isModuleVisible;

        /// <summary>
        /// False only when the page was reached from the add-hub flow.
        /// </summary>
        public bool IsModuleVisible
        {
            get
            {
                return isModuleVisible;
            }
            set
            {
                SetProperty(ref isModuleVisible, value);
            }
        }
    }


    /// <summary>
    /// Plain data holder for the page bindings. Its properties do not notify, so changes become
    /// visible only when a new instance is assigned to EdithubPageModelProp.
    /// </summary>
    public class EdithubPageModel
    {
        public string name { get; set; }
        public string location { get; set; }
        public string timezone { get; set; }
        /// <summary>
        /// Holds the localized label for "f" or "c", not the raw unit code. It stays null for any
        /// other unit value.
        /// </summary>
        public string tempunit { get; set; }
        /// <summary>
        /// Right-arrow SVG shown on the editable rows, loaded through Helper.GetSvgImageSource.
        /// </summary>
        public ImageSource arrowIcon { get; set; }
    }
}
