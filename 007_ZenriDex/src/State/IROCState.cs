/*
 * Declares a shared state object holding the current gateway, device, history, rule, gateway-info,
 * hub and user data, with a PropertyChanged event that listeners can subscribe to.
 */
using Newtonsoft.Json.Linq;
using ZenriDex.Models;
using ZenriDex.Models.Responses;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Xamarin.Forms;
using Gateway = ZenriDex.Models.Responses.Gateway;

namespace ZenriDex.State
{
	public interface IROCState 
	{
	    /// <summary>
	    /// The event is declared directly rather than by extending INotifyPropertyChanged, so a
	    /// value typed as IROCState cannot be used where INotifyPropertyChanged is required.
	    /// </summary>
	    event PropertyChangedEventHandler PropertyChanged;
        Gateway CurrentGateway { get; set; }
        DeviceReportsResponse DeviceReport { get; set; }
	    ObservableCollection<GroupedDeviceList> ListOfDevice { get; set; }

	    /// <summary>
	    /// GetLoginResponse and GetAttributeResponse are settable properties despite their Get
	    /// prefix.
	    /// </summary>
	    LoginResponse GetLoginResponse { get; set; }

	    AttributeReportsResponse GetAttributeResponse { get; set; }

        ObservableCollection<HistoryPageModel> HistoryPageFilterList { get; set; }
        string FilterTag { get; set; }

	    GetRulesResponse RulesResponse { get; set; }
        string RuleFilterTag { get; set; }

        ObservableCollection<GatewayInfoResponse> GatewayInfoResponseList { get; set; }

	    string SelectedQuickViewCategory { get; set; }

        ObservableCollection<HubViewModel> GroupOfHub { get; set; }

        GetUserListResponse GetUserListResponse { get; set; }

        ImageSource ImageView { get;set; }
	}
}
