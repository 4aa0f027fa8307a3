/*
 * Loads detail-page data (attribute reports, device reports, meta tables, rules and user lists)
 * through the IMetaTablesService resolved from DependencyService, and tracks the selected gateway
 * and logged-in user. Each Call method subscribes OnError, shows a busy indicator, runs its
 * service call inside Task.Run, then hides the indicator and, on an exception, logs it and copies
 * its message into ErrorMessage. Setting SelectedGateway clears the shared IROCState history
 * filter list and starts an attribute-report and rules fetch. The device, rules and user-list
 * calls read SelectedGateway.id, so a gateway must be selected before they are called.
 */
using System.Threading.Tasks;
using System;
using Xamarin.Forms;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Requests;
using ZenriDex.PlatformInterfaces;
using System.Collections.ObjectModel;
using ZenriDex.Data.Rules;
using ZenriDex.Data.MetaTables;
using ZenriDex.Data.Device;
using ZenriDex.State;
using ZenriDex.Helper;
using ZenriDex.Models;

namespace ZenriDex.ViewModels
{
	public class DetailPageViewModel : ViewModelBase
	{
		#region Private Variables

		ILogger logger;
		ISimpleStorage localStorage;
		string labelText,errorMessage;
		Gateway selectedGateway;
		QuickViewPageViewModel quickViewPageVM;
		IRuleService ruleService;
		IDeviceService deviceService;
		LoginResponse loginResponse;

		#endregion

		#region Public Proporties

		public string LabelText 
		{
			get { return labelText;} 
			set {SetProperty( ref labelText,value);}
		}

		public Gateway SelectedGateway
		{
			get { return selectedGateway;} 
			set 
			{
				SetProperty( ref selectedGateway,value);
				// The shared history filter list is replaced with an empty collection before new
				// data is fetched for the newly chosen gateway.
				DependencyService.Get<IROCState>().HistoryPageFilterList = new ObservableCollection<HistoryPageModel>();
				// The returned task is not awaited, so the setter returns before the fetch
				// finishes.
				CheckForExistingValuesAndGetData ();
			}
		}

		public string ErrorMessage 
		{
			get { return errorMessage;} 
			set {SetProperty( ref errorMessage,value);}
		}

		public LoginResponse LoginResponse 
		{
			get { return loginResponse;} 
			set 
			{
				loginResponse = value;
				if(loginResponse!=null)
				{
					// Reads data.user.name, so a non-null response must also carry non-null data
					// and user objects.
					quickViewPageVM.UserName = loginResponse.data.user.name;
				}
				else
				{
					quickViewPageVM.UserName = string.Empty;
				}
			}
		}

		#endregion

		#region Constructor

		public DetailPageViewModel (string labelText, QuickViewPageViewModel quickViewPageVM)
		{
			logger = DependencyService.Get<ILogManager> ().GetLog ();
			localStorage = DependencyService.Get<ISimpleStorage> ();
			ruleService = DependencyService.Get<IRuleService>();
			deviceService = DependencyService.Get<IDeviceService>();

			this.labelText = labelText;
			this.quickViewPageVM = quickViewPageVM;
			// Assigned through the property rather than the field, so quickViewPageVM must already
			// be set on the line above or the user-name update would hit a null reference.
			LoginResponse = DependencyService.Get<IROCState>().GetLoginResponse;
		}

		#endregion

		public override void OnViewModelActiveAsync (Page sender, EventArgs eventArgs)
		{
			base.OnViewModelActiveAsync (sender, eventArgs);
		}

		public override void OnViewModelInactiveAsync (Page sender, EventArgs eventArgs)
		{
			base.OnViewModelInactiveAsync (sender, eventArgs);
		}




		/// <summary>
		/// Fetches attribute reports for the stored FilterTag first, then asks the rule service for
		/// rules; the second call starts only after the first task completes.
		/// </summary>
		private async Task CheckForExistingValuesAndGetData()
		{
			await CallGetAttributeReports (DependencyService.Get<IROCState>().FilterTag);
			await DependencyService.Get<IRuleService>().GetRulesAsync();
		}

		private bool KeyPresentInProperties(string key)
		{
			if (localStorage.HasKey (key)) 
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true only when the stored value is strictly lower, e.g. 3 vs 5 gives true, 5 vs
		/// 5 gives false.
		/// </summary>
		private bool CompareValues(int storedVal, int receivedVal)
		{
			if (storedVal < receivedVal) 
			{
				return true;				
			}
			return false;
		}

		//Start DeviceReport
		public async Task CallGetAttributeReports(string tag)
		{
			IMetaTablesService attributeService = DependencyService.Get<IMetaTablesService>();
			// Removing before adding leaves exactly one subscription of this handler on the
			// service, even when this method runs repeatedly.
			attributeService.OnError -= OnError;
			attributeService.OnError += OnError;
			// The indicator is shown on the caller's thread, while it is hidden from inside the
			// Task.Run body on every path.
			DisplayIndicator (Helper.Helper.GetLocalizedString("indicator_message"));
			await Task.Run (async ()=> {
				try
				{

					// Passes the literal strings "0" and "50" along with the tag.
					await attributeService.GetAttributeReports ("0", "50", tag);
					HideIndicator ();
				}
				catch(MetaTablesException e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetAttributeReports");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
				catch(Exception e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetAttributeReports");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
			});
		}

		/// <summary>
		/// Service-reported errors show a generic localized message instead of exception details.
		/// </summary>
		private void OnError(object sender,EventArgs e)
		{
			HideIndicator ();
			ErrorMessage = Helper.Helper.GetLocalizedString ("on_service_error");
		}

		public async Task CallGetDeviceReports()
		{
			DeviceReportsRequest serviceParams = new DeviceReportsRequest
			{
				action = "getDeviceReports",
				gatewayId = SelectedGateway.id
			};
			IMetaTablesService deviceService = DependencyService.Get<IMetaTablesService>();
			deviceService.OnError -= OnError;
			deviceService.OnError += OnError;
			DisplayIndicator (Helper.Helper.GetLocalizedString("indicator_message"));
			await Task.Run (async ()=> {
				try
				{
					await deviceService.GetDeviceReports (serviceParams);
					HideIndicator ();
				}
				catch(MetaTablesException e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetDeviceReports");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
				catch(Exception e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetDeviceReports");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
			});
		}
		//End DeviceReport

		public async Task CallGetTable(string tableName, string storageKey)
		{
			GetTableRequest serviceParams = new GetTableRequest
				{
					action = "getTable",
					tableName = tableName
				};
			IMetaTablesService metaService = DependencyService.Get<IMetaTablesService>();
			metaService.OnError -= OnError;
			metaService.OnError += OnError;
			DisplayIndicator (Helper.Helper.GetLocalizedString("indicator_message"));
			await Task.Run (async ()=> {
				try
				{
					// storageKey is forwarded unchanged to the service along with the request.
					await metaService.GetDalrofenMetaTable (serviceParams, storageKey);
					HideIndicator ();
				}
				catch(MetaTablesException e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetTable");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
				catch(Exception e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetTable");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
			});
		}

		//start getRulesTable
		public async Task CallGetGRulesTable(string tableName, string storageKey)
		{
			GetTableRequest serviceParams = new GetTableRequest
			{
				action = "getTable",
				tableName = tableName
			};
			IMetaTablesService metaService = DependencyService.Get<IMetaTablesService>();
			metaService.OnError -= OnError;
			metaService.OnError += OnError;
			DisplayIndicator (Helper.Helper.GetLocalizedString("indicator_message"));
			await Task.Run (async ()=> {
				try
				{
					// Same flow as CallGetTable, but it calls GetGRulesTable instead of
					// GetDalrofenMetaTable.
					await metaService.GetGRulesTable (serviceParams, storageKey);
					HideIndicator ();
				}
				catch(MetaTablesException e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetGRulesTable");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
				catch(Exception e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetGRulesTable");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
			});
		}

		public async Task CallGetRules()
		{
			GetRulesRequest serviceParams = new GetRulesRequest
			{
				action = "get_rules",
				gatewayId = SelectedGateway.id
			};
			IMetaTablesService metaService = DependencyService.Get<IMetaTablesService>();
			metaService.OnError -= OnError;
			metaService.OnError += OnError;
			DisplayIndicator (Helper.Helper.GetLocalizedString("indicator_message"));
			await Task.Run (async ()=> {
				try
				{
					await metaService.GetRules (serviceParams);
					HideIndicator ();
				}
				catch(MetaTablesException e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetRules");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
				catch(Exception e)
				{
					// Only for non-MetaTablesException failures is the shared ListOfDevice
					// cleared, so later readers of that state see null rather than stale devices.
					DependencyService.Get<IROCState>().ListOfDevice = null;

					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetRules");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
			});
		}

		public async Task CallGetUserList()
		{
			GetUserListRequest serviceParams = new GetUserListRequest
			{
				action = "getUserList",
				gatewayId = SelectedGateway.id
			};
			IMetaTablesService metaService = DependencyService.Get<IMetaTablesService>();
			metaService.OnError -= OnError;
			metaService.OnError += OnError;
			DisplayIndicator (Helper.Helper.GetLocalizedString("indicator_message"));
			await Task.Run (async ()=> {
				try
				{
					await metaService.GetUserList (serviceParams);
					HideIndicator ();
				}
				catch(MetaTablesException e)
				{
					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetUserList");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
				catch(Exception e)
				{
					// Same as CallGetRules: a general exception clears the shared ListOfDevice,
					// while a MetaTablesException leaves it as it was.
					DependencyService.Get<IROCState>().ListOfDevice = null;

					logger.Error ("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, "CallGetUserList");
					HideIndicator ();
					ErrorMessage = e.Message;
				}
			});
		}




	}
}
