/*
 * The home switcher: every gateway of the user, reachable ones first, the active one checked.
 * Picking a reachable gateway other than the active one makes it the active gateway (its devices,
 * rules and users are loaded) and closes the page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using ZenriDex.ViewModels.Devices;

namespace ZenriDex.ViewModels
{
    public class SelectHubViewModel : ViewModelBase
    {
        readonly INavigation navigation;
        readonly IGatewayService gatewayService;

        ObservableCollection<GroupedGatewayModel> gateways;
        SelectGatewayPageGatewayModel selectedGateway;

        public SelectHubViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            gatewayService = DependencyService.Get<IGatewayService>();
        }

        public ObservableCollection<GroupedGatewayModel> Gateways
        {
            get { return gateways; }
            set { SetProperty(ref gateways, value); }
        }

        public SelectGatewayPageGatewayModel SelectedGateway
        {
            get { return selectedGateway; }
            set
            {
                // Acts only when the selection changes to a reachable gateway that is not already
                // the active, checked one. Picking the active row or an unreachable row only
                // records the selection.
                if (SetProperty(ref selectedGateway, value) && value != null && !value.isUnreachable && !value.checkedImageVisibility)
                    SelectGateway(value.gatewayId);
            }
        }

        async void SelectGateway(string gatewayId)
        {
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                await gatewayService.SelectGatewayAsync(gatewayId, true);
            }
            finally
            {
                // The indicator is hidden whether or not the switch throws. The page is popped
                // only after SelectGatewayAsync returns normally.
                HideIndicator();
            }
            await navigation.PopAsync();
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // The groups are built once on activation, then rebuilt from the service on each
            // gateways-changed or gateway-activated message while the page is active; the payloads
            // are ignored.
            SetHubGroup();
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.GATEWAYS_CHANGED, (s, g) => SetHubGroup());
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_ACTIVATED, (s, g) => SetHubGroup());
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.GATEWAYS_CHANGED);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_ACTIVATED);
        }

        void SetHubGroup()
        {
            // The active gateway's id decides which row is checked; when no gateway is selected it
            // is null and no row is checked.
            var currentId = gatewayService.GetSelectedGateway()?.gatewayId;
            // Sorting by name before grouping keeps each group alphabetical.
            var rows = gatewayService.GetGateways().OrderBy(g => g.name).Select(g => GetGatewayModel(g, currentId)).ToList();
            var groups = new List<GroupedGatewayModel>();
            // The reachable group comes first (order 0) and the unreachable group second (order
            // 1). Empty groups are dropped, so when every gateway is reachable only one group
            // appears.
            foreach (var unreachable in new[] { false, true })
            {
                var group = new GroupedGatewayModel
                {
                    groupName = Helper.Helper.GetLocalizedString(unreachable ? "pairing_tuya_switch_gateway_unreachable" : "pairing_tuya_switch_gateway_ready", string.Empty),
                    groupOrder = unreachable ? 1 : 0
                };
                foreach (var row in rows.Where(r => r.isUnreachable == unreachable))
                    group.Add(row);
                if (group.Count > 0)
                    groups.Add(group);
            }
            Gateways = new ObservableCollection<GroupedGatewayModel>(groups);
        }

        static SelectGatewayPageGatewayModel GetGatewayModel(GatewayModel gateway, string currentId)
        {
            // Only these two status values count as unreachable; any other status, including null,
            // counts as reachable.
            var unreachable = string.Equals(gateway.status, "unreachable") || string.Equals(gateway.status, "gateway_offline");
            // A gateway without a name is shown by its id. The gps kind always gets the car icon,
            // even when unreachable; otherwise unreachable and reachable gateways get different
            // hub icons.
            return new SelectGatewayPageGatewayModel
            {
                gatewayId = gateway.gatewayId,
                name = string.IsNullOrEmpty(gateway.name) ? gateway.gatewayId : gateway.name,
                location = gateway.location,
                locationVisibility = !string.IsNullOrEmpty(gateway.location),
                isUnreachable = unreachable,
                statusImage = Helper.Helper.GetSvgImageSource(string.Equals(gateway.kind, Constants.GatewayKind.gps.ToString()) ? "settings_car.svg" : unreachable ? "settings_edit_hub.svg" : "settings_select_hub.svg", ""),
                checkedImage = Helper.Helper.GetSvgImageSource("checkbox_checked.svg", ""),
                checkedImageVisibility = string.Equals(gateway.gatewayId, currentId)
            };
        }
    }
}
