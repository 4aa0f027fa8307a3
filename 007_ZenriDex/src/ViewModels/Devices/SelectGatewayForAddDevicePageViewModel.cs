/*
 * Lets the user pick one of their own hubs as the target for adding a local device, with hubs
 * shown in a ready group and an unreachable group. When the view model becomes active, it loads
 * gateways from the gateway service, filters and sorts them, wraps each one in a selection model
 * and publishes the groups through Gateways. Four messaging-center subscriptions rebuild the list
 * whenever gateway data changes, and they are removed when the view model goes inactive. Choosing
 * a reachable hub sets SelectedGateway, which immediately closes the modal page and passes the
 * chosen gateway to the local device details wizard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using ZenriDex.Helper;
using ZenriDex.Models;
using System.Collections.ObjectModel;
using ZenriDex.Models.Gateway;
using ZenriDex.Data.Gateway;
using ZenriDex.PlatformInterfaces;
using ZenriDex.ViewModels.Devices.Pairing.Wizard.LocalDevices;
using ZenriDex.Views.Devices.Pairing.Wizard.LocalDevices;

namespace ZenriDex.ViewModels.Devices
{
    public class SelectGatewayForAddDevicePageViewModel: ViewModelBase
    {
        private readonly INavigation navigation;
        
        public ICommand OnCloseCommand { get; set; }

        public ICommand GatewaySelectedCommand { get; set; }

        ObservableCollection<GroupedGatewayModel> gateways;

        IGatewayService gatewayService;

        ISimpleStorage localStorage;

        ILogger logger;

        /// <summary>
        /// Holds the current choice. Rebuilds of the list read it to set checkedImageVisibility, so
        /// the check mark stays on the chosen hub after a refresh.
        /// </summary>
        SelectGatewayPageGatewayModel selectedGateway;

        public SelectGatewayForAddDevicePageViewModel(INavigation navigation)
        {
            this.navigation = navigation;

            OnCloseCommand = new Command(ClosePage);
            gatewayService = DependencyService.Get<IGatewayService>();

            logger = DependencyService.Get<ILogManager>().GetLog("/Users/runner/work/1/s/ZalsaTor/ViewModels/Devices/SelectGatewayForAddDevicePageViewModel.cs");

            localStorage = DependencyService.Get<ISimpleStorage>();

            GatewaySelectedCommand = new Command(OnGatewaySelected);
        }

        /// <summary>
        /// Bound to item taps. An item of any other type becomes null, which the SelectedGateway
        /// setter ignores.
        /// </summary>
        void OnGatewaySelected(object item)
        {
            SelectGatewayPageGatewayModel selectedGW = item as SelectGatewayPageGatewayModel;

            if (selectedGateway != selectedGW)
            {
                SelectedGateway = selectedGW;
            }
        }

        /// <summary>
        /// Runs from OnCloseCommand and from the SelectedGateway setter. If the popped page is the
        /// local device details wizard and a hub was chosen, the wizard's view model gets the
        /// gateway fetched again from the service by its id. Closing without a choice leaves the
        /// wizard's gateway unchanged.
        /// </summary>
        void ClosePage(object param)
        {
           var page = Helper.Helper.PopModalPage();

            if (page is AddDeviceWizardLocalDeviceDetails)
            {
                if (selectedGateway != null)
                {
                    ((AddDeviceWizardLocalDeviceDetailsViewModel)page.BindingContext).SelectedGatewayModel = gatewayService.GetGateway(selectedGateway.gatewayId);
                }
            }
        }

        public ObservableCollection<GroupedGatewayModel> Gateways
        {
            get { return gateways; }
            set
            {
                SetProperty(ref gateways, value, nameof(Gateways)); 
            }
        }


        public SelectGatewayPageGatewayModel SelectedGateway
        {
            get
            {
                return selectedGateway;
            }
            set
            {
                // Null values, unreachable hubs and the hub already chosen are ignored, so tapping
                // an unreachable hub neither selects it nor closes the page. The field is set
                // before ClosePage runs, so the wizard receives the new choice.
                if (selectedGateway != value && value != null && !value.isUnreachable)
                {
                    SetProperty(ref selectedGateway , value, nameof(SelectedGateway));
                    ClosePage(null);
                }
            }
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            SetHubGroup(gatewayService.GetGateways());

            // Each subscription matches an Unsubscribe call in OnViewModelInactiveAsync. All four
            // messages lead to a full rebuild through SetHub.
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_ACTIVATED, OnGatewayActivated);
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED, OnCurrentGatewayInfoChanged);
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.GATEWAYS_CHANGED, OnGatewaysInfoChanged);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);

            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_ACTIVATED);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.GATEWAYS_CHANGED);
        }

        public void SetHub()
        {
            SetHubGroup(gatewayService.GetGateways());
        }

        /// <summary>
        /// A null list leaves Gateways as it was.
        /// </summary>
        public void SetHubGroup(IList<GatewayModel> gateways)
        {
            if (gateways != null)
            {
                ObservableCollection<GroupedGatewayModel> temp = new ObservableCollection<GroupedGatewayModel>();

                // Keeps only gateways whose kind is gateway or null, whose sku is not tuya and
                // whose level is owner. They are sorted by name, so each group lists its hubs
                // alphabetically.
                foreach (GatewayModel gatewayModel in new List<GatewayModel>(gateways.Where(x => (x.kind == Constants.GatewayKind.gateway.ToString() || x.kind == null) && x.sku != "tuya" && x.level == "owner").OrderBy(x => x.name)))
                {
                    var gatewaySelectedPage = (GetGatewayModel(gatewayModel));

                    if (gatewaySelectedPage != null)
                    {
                        String groupHeader;
                        int groupOrder;

                        // Unreachable hubs go to group order 1 and the rest to order 0. For
                        // example, three ready hubs and one offline hub give two groups: the ready
                        // group with three items and the unreachable group with one.
                        if (gatewaySelectedPage.isUnreachable)
                        {
                            groupOrder = 1;
                            groupHeader = Helper.Helper.GetLocalizedString("pairing_tuya_switch_gateway_unreachable", string.Empty);
                        }
                        else
                        {
                            groupOrder = 0;
                            groupHeader = Helper.Helper.GetLocalizedString("pairing_tuya_switch_gateway_ready", string.Empty);
                        }

                        // Groups are matched by their localized header text, so the first hub of
                        // each status creates its group and later hubs join it.
                        GroupedGatewayModel group = temp.FirstOrDefault(x => x.groupName == groupHeader);

                        if (group == null)
                        {
                            group = new GroupedGatewayModel() { groupName = groupHeader, groupOrder = groupOrder };
                            group.Add(gatewaySelectedPage);

                            temp.Add(group);
                        }
                        else
                        {
                            group.Add(gatewaySelectedPage);
                        }
                    }

                }

                // Sorting by groupOrder puts the ready group first, whichever group was created
                // first. Setting Gateways to null before assigning the new collection raises two
                // change notifications, so the bound list replaces its whole content.
                List<GroupedGatewayModel> result = temp.OrderBy(x => x.groupOrder).ToList();
                Gateways = null;
                Gateways = new ObservableCollection<GroupedGatewayModel>(result);
            }
        }

        /// <summary>
        /// Returns null for a null gateway, and SetHubGroup skips null results. The display name
        /// falls back to gatewayId when the name is empty. A status of "unreachable" or
        /// "gateway_offline" sets isUnreachable and selects the edit-hub icon. Other statuses get
        /// the select-hub icon, and gps kind gets the car icon.
        /// </summary>
        private SelectGatewayPageGatewayModel GetGatewayModel(GatewayModel gateway)
        {
            if (gateway != null)
            {
                string text = gateway.name;

                if (String.IsNullOrEmpty(text))
                {
                    text = gateway.gatewayId;
                }

                return new SelectGatewayPageGatewayModel()
                {
                    name = text,
                    location = gateway.location,
                    locationVisibility = !(String.IsNullOrEmpty(gateway.location)),
                    gatewayId = gateway.gatewayId,
                    statusImage = String.Equals(gateway.kind, Constants.GatewayKind.gps.ToString()) ? Helper.Helper.GetSvgImageSource("settings_car.svg", "") :
                        !String.Equals(gateway.status, "unreachable") && !String.Equals("gateway_offline", gateway.status)
                        ? Helper.Helper.GetSvgImageSource("settings_select_hub.svg", "") :
                        Helper.Helper.GetSvgImageSource("settings_edit_hub.svg", ""),
                    isUnreachable = String.Equals(gateway.status, "unreachable") || String.Equals("gateway_offline", gateway.status),
                    checkedImage = Helper.Helper.GetSvgImageSource("checkbox_checked.svg", ""),
                    checkedImageVisibility = selectedGateway != null && String.Equals(gateway.gatewayId, selectedGateway.gatewayId) ? true : false
                };
            }

            return null;
        }

        /// <summary>
        /// Like the other three handlers, this ignores the message payload and reloads every
        /// gateway from the service.
        /// </summary>
        private void OnCurrentGatewayInfoChanged(object arg1, GatewayModel arg2)
        {
            SetHub();
        }

        private void OnGatewayActivated(object sender, GatewayModel gatewayModel)
        {
            SetHub();
        }

        private void OnGatewayInfoChanged(object arg1, GatewayModel arg2)
        {
            SetHub();
        }

        private void OnGatewaysInfoChanged(object arg1, GatewayModel arg2)
        {
            SetHub();
        }
    }
}
