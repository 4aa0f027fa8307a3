/*
 * The app state the pages and services share (App.State and the IROCState service are the same
 * object): the login answer, the gateways and the selected one, devices, rules, users, history,
 * rooms and the cached meta tables. PropertyChanged.Fody raises PropertyChanged on every set.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Xamarin.Forms;
using ZalsaTor.Storage;
using ZenriDex.Models;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Settings;
using Gateway = ZenriDex.Models.Responses.Gateway;

[assembly: Dependency(typeof(ZenriDex.State.DALROFENState))]
namespace ZenriDex.State
{
    public class DALROFENState : IROCState, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CurrentGateway and SelectedGateway are separate properties of different types; setting
        /// one leaves the other unchanged.
        /// </summary>
        public Gateway CurrentGateway { get; set; }
        /// <summary>
        /// DeviceReport and Devices hold the same response type but are separate slots, as are
        /// GetUserListResponse and UserList. A reader must use the slot its writer filled.
        /// </summary>
        public DeviceReportsResponse DeviceReport { get; set; }
        public ObservableCollection<GroupedDeviceList> ListOfDevice { get; set; }
        public LoginResponse GetLoginResponse { get; set; }
        public AttributeReportsResponse GetAttributeResponse { get; set; }
        public ObservableCollection<HistoryPageModel> HistoryPageFilterList { get; set; }
        public string FilterTag { get; set; }
        public GetRulesResponse RulesResponse { get; set; }
        public string RuleFilterTag { get; set; }
        public ObservableCollection<GatewayInfoResponse> GatewayInfoResponseList { get; set; }
        public string SelectedQuickViewCategory { get; set; }
        public ObservableCollection<HubViewModel> GroupOfHub { get; set; }
        public GetUserListResponse GetUserListResponse { get; set; }
        public ImageSource ImageView { get; set; }

        public GatewayModel SelectedGateway { get; set; }
        /// <summary>
        /// Derived from SelectedGateway and null when none is selected. SmartWidgetService reads
        /// SelectedGateway?.gatewayId the same way to pick its storage partition.
        /// </summary>
        public string CurrentGatewayId => SelectedGateway?.gatewayId;
        public IList<GatewayModel> Gateways { get; set; }
        public DeviceReportsResponse Devices { get; set; }
        public GetUserListResponse UserList { get; set; }
        public GetTableResponse DalrofenMetaTable { get; set; }
        public GRulesMetaTableResponse GRuleMetaTable { get; set; }
        public List<RoomsModel> Rooms { get; set; }
        public List<string> RoomsOrder { get; set; }
        public Dictionary<string, List<string>> DevicesOrderInRooms { get; set; }
        /// <summary>
        /// HistoryListAllTab and HistoryListAlertTab are separate slots; setting one does not
        /// change the other.
        /// </summary>
        public AttributeReportsResponse HistoryListAllTab { get; set; }
        public AttributeReportsResponse HistoryListAlertTab { get; set; }
        public bool FirstLoad { get; set; }
        public ZenriDex.ViewModels.Settings.Model.GeoFenceSettings GeoFenceSettings { get; set; }
        /// <summary>
        /// Getter-only and created once with the state object, so all code reading it through this
        /// state shares one StorageService. Entries are kept per gateway id.
        /// </summary>
        public IStorageService StorageService { get; } = new StorageService();
    }
}
