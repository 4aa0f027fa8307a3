/*
 * Builds the grouped entries of an add screen and sends each entry's tap to a page. The
 * constructor resolves services through DependencyService and reads the selected gateway once.
 * SetAddScreenUi then fills AddScreenModelList with category groups. With a gateway these are
 * basic (hub, device), collections (group) and advanced (rule); without one, basic holds only the
 * hub entry. The device, group and rule handlers push onto the stored navigation only for a usable
 * gateway. The hub handler reads the cached login response to choose between a hub list page and
 * an activation page.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

using ZenriDex.Views.Rule;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Data.Login;
using ZenriDex.ViewModels.Gateways;
using ZenriDex.Views.Gateways;
using ZenriDex.Data.User;
using ZenriDex.Views.Devices;
using ZenriDex.Views.User;
using ZenriDex.Views.Group;

using System.Threading;

namespace ZenriDex.ViewModels
{
	public class AddScreenViewModel : ViewModelBase
    {
        #region Attributes

        /// <summary>
        /// Navigation stack passed in by the page. The device, group and rule handlers push onto
        /// it, while OnAddHub goes through Helper.NavigatePage instead.
        /// </summary>
        private INavigation navigation;
        CancellationTokenSource cancelSrc;
        IUserService userService;
        ILogger logger;
        /// <summary>
        /// Read once in the constructor, so a gateway chosen later is not seen by this instance.
        /// Null limits the list to the hub entry and makes the guarded handlers do nothing.
        /// </summary>
        GatewayModel selectedgateway;
        ILocalize localize;

        #endregion

        #region Getter & Setter

        IList<AddScreenModelList> addScreenModelList;
        /// <summary>
        /// Each inner list is one category group of rows. The constructor assigns an empty list
        /// before SetAddScreenUi calls Add and Insert on it, so that order must be kept.
        /// </summary>
        public IList<AddScreenModelList> AddScreenModelList
        {
            get { return addScreenModelList; }
            set { SetProperty(ref addScreenModelList, value); }
        }

        #endregion

        public AddScreenViewModel(INavigation navigation)
		{
            this.navigation = navigation;
            // LIST FOR THE DIFFERENT CELLS
            this.AddScreenModelList = new List<AddScreenModelList>();

            // INTERFACES
            userService = DependencyService.Get<IUserService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            var gatewayService = DependencyService.Get<IGatewayService>();
            selectedgateway = gatewayService.GetSelectedGateway();
            localize = DependencyService.Get<ILocalize>();
            // Must come after selectedgateway is read, because the choice of categories depends on
            // it.
            SetAddScreenUi();


        }

        /// <summary>
        /// Sets the add screen user interface.
        /// </summary>
        private void SetAddScreenUi()
        {
            if (selectedgateway != null)
            {
                #region basic
                AddScreenModelList basic = new AddScreenModelList()
                {
                    Category = Helper.Helper.GetLocalizedString("add_screen_category_basic")
                };
                basic.Add(new AddScreenModel()
                {
                    IconSource = Helper.Helper.GetSvgImageSource("add_hub.svg"),
                    Name = Helper.Helper.GetLocalizedString("add_screen_basic_hub"),
                    AddIcon = Helper.Helper.GetSvgImageSource("list_arrowright.svg"),
                    ActionCommand = new Command(OnAddHub),
                    TextColor = (Color)Xamarin.Forms.Application.Current.Resources["AltListViewMainLabelColor"]
                });
                basic.Add(new AddScreenModel()
                {
                    IconSource = Helper.Helper.GetSvgImageSource("add_device.svg"),
                    Name = Helper.Helper.GetLocalizedString("add_screen_basic_device"),
                    AddIcon = Helper.Helper.GetSvgImageSource("list_arrowright.svg"),
                    ActionCommand = new Command(OnAddDevice),
                    TextColor=Helper.Helper.GetTextColor("AltListViewMainLabelColor")
                });
                AddScreenModelList.Add(basic);
                #endregion basic

                #region collections
                AddScreenModelList collections = new AddScreenModelList()
                {
                    Category = Helper.Helper.GetLocalizedString("add_screen_category_collection")
                };
                collections.Add(new AddScreenModel()
                {
                    IconSource = Helper.Helper.GetSvgImageSource("add_groups.svg"),
                    Name = Helper.Helper.GetLocalizedString("add_screen_collection_group"),
                    AddIcon = Helper.Helper.GetSvgImageSource("list_arrowright.svg"),
                    ActionCommand = new Command(OnAddGroup),
                    TextColor=Helper.Helper.GetTextColor("AltListViewMainLabelColor")
                });
                // The list starts empty, so after basic is added, Insert(1) and then Insert(2)
                // give the order basic, collections, advanced. An index above Count throws
                // ArgumentOutOfRangeException, so moving these blocks means changing the indices
                // too.
                AddScreenModelList.Insert(1, collections);
                #endregion collections

                #region advanced
                AddScreenModelList advanced = new AddScreenModelList()
                {
                    Category = Helper.Helper.GetLocalizedString("add_screen_category_advanced")
                };
                advanced.Add(new AddScreenModel()
                {
                    IconSource = Helper.Helper.GetSvgImageSource("add_rules.svg"),
                    Name = Helper.Helper.GetLocalizedString("add_screen_advanced_rule"),
                    AddIcon = Helper.Helper.GetSvgImageSource("list_arrowright.svg"),
                    ActionCommand = new Command(OnAddRule),
                    TextColor=Helper.Helper.GetTextColor("AltListViewMainLabelColor")
                });
                AddScreenModelList.Insert(2, advanced);
                #endregion advanced
            }
            else
            {
                // Without a gateway only the hub entry is offered. The other handlers would do
                // nothing here because they all require selectedgateway.
                AddScreenModelList basic = new AddScreenModelList()
                {
                    Category = Helper.Helper.GetLocalizedString("add_screen_category_basic")
                };
                basic.Add(new AddScreenModel()
                {
                    IconSource = Helper.Helper.GetSvgImageSource("add_hub.svg"),
                    Name = Helper.Helper.GetLocalizedString("add_screen_basic_hub"),
                    AddIcon = Helper.Helper.GetSvgImageSource("list_arrowright.svg"),
                    ActionCommand = new Command(OnAddHub),
                    TextColor = (Color)Xamarin.Forms.Application.Current.Resources["AltListViewMainLabelColor"]
                });

                AddScreenModelList.Add(basic);
            }
        }

        private void OnAddHub(object obj)
        {
            // The hub choices come from the cached login response. A null anywhere along
            // data.channelInfo.hubs makes the tap do nothing.
            LoginResponse response = DependencyService.Get<ILoginService>().GetLoginResponse();
            AddHub parameter = new AddHub();
            if (response != null && response.data != null && response.data.channelInfo != null &&
                response.data.channelInfo.hubs != null)
            {
                // With more than one hub type the user picks from AddGatewayList. With zero or
                // one, the code goes straight to activation.
                if (response.data.channelInfo.hubs.Count > 1)
                {
                    Helper.Helper.NavigatePage(new AddGatewayList());
                }
                else
                {
                    if (response.data.channelInfo.hubs.Count > 0 &&
                        !string.IsNullOrEmpty(response.data.channelInfo.webHost) &&
                        !string.IsNullOrEmpty(response.data.channelInfo.webRootPath) &&
                        !string.IsNullOrEmpty(response.data.channelInfo.hubs[0].help))
                    {
                        parameter.DefaultName = response.data.channelInfo.hubs[0].defaultName;
                        parameter.GatewayIcon = Helper.Helper.GetSvgImageSource(response.data.channelInfo.hubs[0].icon);
                        // The help link is webHost + webRootPath with {LANGUAGE} replaced by the
                        // two-letter culture code + the hub's help path. For example, a root path
                        // "docs/{LANGUAGE}/" under culture "de" becomes "docs/de/".
                        parameter.Help = response.data.channelInfo.webHost +
                        response.data.channelInfo.webRootPath.Replace("{LANGUAGE}", localize.GetCurrentCultureInfo().TwoLetterISOLanguageName) +
                        response.data.channelInfo.hubs[0].help;
                        parameter.HubName = response.data.channelInfo.hubs[0].defaultName;
                        parameter.Id = response.data.channelInfo.hubs[0].id;
                    }
                    // Also reached when hubs is empty or webHost, webRootPath or help is missing.
                    // In that case the page receives an AddHub whose properties were left unset.
                    Helper.Helper.NavigatePage(new AddHubActivatePage(parameter));
                }
            }
        }

        private void OnAddRule(object obj)
        {
            // The status is compared exactly against the two strings, so any other value,
            // including null, allows navigation. The task returned by PushAsync is not awaited.
            if (selectedgateway != null && selectedgateway.status != "unreachable" && selectedgateway.status != "gateway_offline")
                navigation.PushAsync(new AddRuleSelectRuleCategory());
        }

        private void OnAddDevice(object obj)
        {
            if (selectedgateway != null && selectedgateway.status != "unreachable" && selectedgateway.status != "gateway_offline")
                navigation.PushAsync(new AddDeviceDeviceListForInstructionsPage());
        }

        private void OnAddUser(object obj)
        {
            if (selectedgateway != null && selectedgateway.status != "unreachable" && selectedgateway.status != "gateway_offline")
                navigation.PushAsync(new AddNewUser());
        }

        private void OnAddGroup(object obj)
        {
            if (selectedgateway != null && selectedgateway.status != "unreachable" && selectedgateway.status != "gateway_offline")
                navigation.PushAsync(new CreateGroupPage());
        }
    }

    /// <summary>
    /// One tappable row: its icon, localized label, trailing arrow, text color and the command run
    /// on tap.
    /// </summary>
    public class AddScreenModel
    {
        public ImageSource IconSource { get; set; }
        public ImageSource AddIcon { get; set; }
        public System.Windows.Input.ICommand ActionCommand { get; set; }
        public string Name { get; set; }
        public Color TextColor{ get; set; }
    }

    /// <summary>
    /// A group of rows with a Category header, which forms one section of the grouped list.
    /// </summary>
    public class AddScreenModelList : List<AddScreenModel>
    {
        public string Category { get; set; }
    }
}
