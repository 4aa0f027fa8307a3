/*
 * Feeds named UI events into a chain of analytics back ends. Each public Track method maps a
 * screen load or button tap to a fixed event id, sometimes with string parameters, and routes it
 * through the protected LogEvent overloads. LogEvent writes a debug line, hands the event to the
 * subclass's LogEventNative, then forwards the same id and parameters to the service set by
 * SetNextAnalytic. That service's own LogEvent does the same in turn, so every link logs and
 * forwards until one with no successor is reached. Virtual Track methods let a subclass change
 * what the base sends or leaves as a no-op.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.Analytics
{
    /// <summary>
    /// Concrete subclasses only have to implement LogEventNative. A chain is built by calling
    /// SetNextAnalytic on each service with the one after it, and an event that reaches LogEvent on
    /// the head then passes through every service in order.
    /// </summary>
    public abstract class AnalyticsService : IAnalytics {
        /// <summary>
        /// Successor in the chain. When it is null the chain ends, and the null-conditional call in
        /// LogEvent forwards nothing.
        /// </summary>
        protected AnalyticsService _nextAnalytic;

        /// <summary>
        /// Per-back-end hook that sends one event to the platform service. The parameters argument
        /// is null for events logged without parameters.
        /// </summary>
        protected abstract Task LogEventNative(string eventId, IDictionary<string, string> parameters);

        /// <summary>
        /// Passes a null parameter map, so LogEventNative implementations must accept null.
        /// </summary>
        protected Task LogEvent(string eventId)
        {
            return LogEvent(eventId, null);
        }

        /// <summary>
        /// Wraps one name/value pair in a one-entry dictionary; for example, ("rule_category",
        /// "Lights") becomes a single entry. A null value is stored as it is.
        /// </summary>
        protected Task LogEvent(string eventId, string paramName, string value)
        {
            return LogEvent(eventId, new Dictionary<string, string> {{ paramName, value }});
        }

        /// <summary>
        /// Core of every Track method. The same dictionary instance goes to this service's native
        /// logger and then to the successor, so a LogEventNative that changed it would change what
        /// later services receive.
        /// </summary>
        protected Task LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            // The debug line is written once per service, so a chain of three services writes the
            // same event id to the analytic log three times.
            DependencyService.Get<ILogManager>().GetLog()
                .Debug(eventId, LogsToWrite.AnalyticLogs);
            // Neither the task from LogEventNative nor the forwarded call is awaited, and the
            // method returns an already completed task. Awaiting any Track method therefore does
            // not wait for the native logging or for the rest of the chain.
            LogEventNative(eventId, parameters);
            _nextAnalytic?.LogEvent(eventId, parameters);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Replaces any earlier successor, and passing null cuts the chain after this service. The
        /// chain must stay free of loops, because forwarding is a synchronous call into the next
        /// LogEvent and a loop would recurse without end.
        /// </summary>
        public void SetNextAnalytic(AnalyticsService nextAnalytic)
        {
            _nextAnalytic = nextAnalytic;
        }

        /// <summary>
        /// Only the service the caller holds runs the Track methods; the chain carries only what
        /// reaches LogEvent. An override on a later service is therefore never called when the
        /// event is sent to the head.
        /// </summary>
        public virtual Task TrackAboutScreen() {
            return LogEvent("Page_Menu_About");
        }

        public virtual Task TrackAccountScreen() {
            return LogEvent("Page_Menu_EditAccount");
        }

        /// <summary>
        /// Like the other virtual methods that return Task.CompletedTask, this base version sends
        /// nothing, so its arguments matter only to an override.
        /// </summary>
        public virtual Task TrackActivateZWave(string mode) {
            return Task.CompletedTask;
        }

        public virtual Task TrackAddDevice(string deviceCategory, string deviceName) {
            return Task.CompletedTask;
        }

        public virtual Task TrackAddDeviceScreen() {
            return Task.CompletedTask;
        }

        public virtual Task TrackAddGateway() {
            return Task.CompletedTask;
        }

        public virtual Task TrackAddGatewayScreen() {
            return LogEvent("Page_Add_Gateway_Code");
        }

        public virtual Task TrackAddGroup(int numberOfDevices) {
            return Task.CompletedTask;
        }

        public virtual Task TrackAddGroupScreen() {
            return LogEvent("Page_Add_Group");
        }

        public virtual Task TrackAddRule(IEnumerable<string> modes, string ruleTemplateName) {
            return Task.CompletedTask;
        }

        public virtual Task TrackAddRuleScreen() {
            return LogEvent("Page_Add_Rule");
        }

        public virtual Task TrackAddScreen() {
            return LogEvent("Page_Add");
        }

        public virtual Task TrackChangeSmartMode(string smartMode) {
            // The mode is upper-cased with the current culture, so "away" is logged as
            // Button_Mode_AWAY. A null smartMode throws before anything is logged.
            return LogEvent($"Button_Mode_{smartMode.ToUpper()}");
        }

        public virtual Task TrackDeviceDetailsScreen(string deviceType)
        {
	        return Task.CompletedTask;
        }

        public virtual Task TrackDevicesScreen(ICollection<Tuple<string, int>> categories) {
            return Task.CompletedTask;
        }

        public virtual Task TrackEditRuleScreen(string ruleTemplateId) {
            return LogEvent("Page_Add_Rule_Template");
        }

        public virtual Task TrackError(string error) {
            return Task.CompletedTask;
        }

        public virtual Task TrackFilterHistory(string filter) {
            return Task.CompletedTask;
        }

        public virtual Task TrackFilterRules(string filter) {
            return Task.CompletedTask;
        }

        public virtual Task TrackGatewayPartnerScreen() {
            return Task.CompletedTask;
        }

        public virtual Task TrackGatewayScreen() {
            return Task.CompletedTask;
        }

        public virtual Task TrackGatewayZWaveScreen() {
            return Task.CompletedTask;
        }

        public virtual Task TrackGraphScreen(string deviceType, string clusterId) {
            return Task.CompletedTask;
        }

        public virtual Task TrackHistoryScreen() {
            return LogEvent("Page_History");
        }

        public virtual Task TrackImprintScreen() {
            return Task.CompletedTask;
        }

        public virtual Task TrackRefreshDevice(string deviceType) {
            return Task.CompletedTask;
        }

        public virtual Task TrackRuleSchedulerScreen(string deviceName, string ruleTemplateId) {
            return Task.CompletedTask;
        }

        public virtual Task TrackRulesScreen(int numberOfRules) {
            return Task.CompletedTask;
        }

        public virtual Task TrackSelectRuleSchedulerModes(IEnumerable<string> modes) {
            return Task.CompletedTask;
        }

        public virtual Task TrackStatusScreen(string smartMode, ICollection<Tuple<string, int>> deviceGroups) {
            return Task.CompletedTask;
        }

        public virtual Task TrackSupportScreen() {
            return Task.CompletedTask;
        }

        public virtual Task TrackUserTermsScreen() {
            return Task.CompletedTask;
        }

        /// <summary>
        /// From here on the methods are not virtual, so subclasses cannot change their event ids.
        /// Each one always goes through LogEvent and so down the chain.
        /// </summary>
        public Task TrackPageLogin()
        {
            return LogEvent("Page_Login");
        }

        public Task TrackLoginButtonClick()
        {
            return LogEvent("Button_Login");
        }

        public Task TrackNativeLoginPageLoad()
        {
	        return LogEvent("Page_Credentials");
        }

        public Task TrackQuickViewPageLoad()
        {
            return LogEvent("Page_Quickview");
        }

        /// <summary>
        /// Button_Menu is also logged by the devices, rules and history pages, so this event alone
        /// does not show which page the tap came from.
        /// </summary>
        public Task TrackQuickViewPageMenuButtonClick()
        {
            return LogEvent("Button_Menu");
        }

        /// <summary>
        /// Button_Add is shared with the devices, rules and history pages in the same way as
        /// Button_Menu.
        /// </summary>
        public Task TrackQuickViewPageAddButtonClick()
        {
            return LogEvent("Button_Add");
        }

        public Task TrackQuickViewPageSmartModeClick()
        {
            return Task.CompletedTask;
        }
        
        public Task TrackDevicesPageLoad()
        {
            return LogEvent("Page_Devices");
        }

        public Task TrackDevicesPageMenuButtonClick()
        {
            return LogEvent("Button_Menu");
        }

        public Task TrackDevicesPageAddButtonClick()
        {
            return LogEvent("Button_Add");
        }

        public Task TrackRulesPageLoad()
        {
	        return LogEvent("Page_Rules");
        }

        public Task TrackRulesPageMenuButtonClick()
        {
	        return LogEvent("Button_Menu");
        }

        public Task TrackRulesPageAddButtonClick()
        {
	        return LogEvent("Button_Add");
        }
        
        public Task TrackHistoryPageMenuButtonClick()
        {
	        return LogEvent("Button_Menu");
        }

        public Task TrackHistoryPageAddButtonClick()
        {
	        return LogEvent("Button_Add");
        }

        public Task TrackSelectHubPageLoad()
        {
	        return LogEvent("Page_Menu_SelectHub");
        }

        public Task TrackEditHubPageLoad()
        {
	        return LogEvent("Page_Menu_EditHub");
        }

        public Task TrackLogoutButtonClick()
        {
	        return LogEvent("Button_Menu_Logout");
        }

        public Task TrackDeleteButtonClick()
        {
	        return LogEvent("Button_Menu_Delete");
        }

        public Task TrackAddRuleCategoryClicked(string categoryName)
        {
	        // The chosen category travels under the key rule_category, while the event id stays
	        // the same for every category.
	        return LogEvent("Button_Add_Rule_Category", "rule_category", categoryName);
        }

        public Task TrackAddRuleSelectRuleTemplatePageLoad()
        {
	        return LogEvent("Page_Add_Rule_Select_Rule_Template");
        }

        public Task TrackAddRuleSelectRuleTemplateClicked(string ruleTemplate)
        {
	        return LogEvent("Button_Add_Rule_Category_Select_Template", "rule_template", ruleTemplate);
        }

        /// <summary>
        /// TrackAdvancedRuleSaveButtonClick logs this same id, so simple and advanced rule saves
        /// are counted together.
        /// </summary>
        public Task TrackAddRuleSaveClicked()
        {
	        return LogEvent("Button_Add_Rule_Save");
        }

        public Task TrackAdvancedRulePageLoad()
        {
	        return LogEvent("Page_Add_Rule_Advanced");
        }

        public Task TrackAdvancedRuleSaveButtonClick()
        {
	        return LogEvent("Button_Add_Rule_Save");
        }

        public Task TrackCreateGroupNextButtonClick()
        {
	        return LogEvent("Button_Add_Group_Start");
        }

        public Task TrackCreateGroupAddDevicesPageLoad()
        {
	        return LogEvent("Page_Add_Group_SelectDevices");
        }

        public Task TrackCreateGroupAddDevicesSaveButtonClick()
        {
	        return LogEvent("Button_Add_Group_Save");
        }

        public Task TrackAddUserPageLoad()
        {
	        return LogEvent("Page_Add_User");
        }

        public Task TrackAddUserInviteButtonClick()
        {
	        return LogEvent("Button_Add_User_Invite");
        }

        public Task TrackAddScreenSelectHubClicked()
        {
	        return LogEvent("Button_Add_Gateway");
        }

        public Task TrackAddGatewayHelpPageLoad()
        {
	        return LogEvent("Page_Add_Gateway");
        }

        public Task TrackAddGatewayHelpEnterCodeClicked()
        {
	        return LogEvent("Button_Add_Gateway_Code");
        }

        public Task TrackHubActivatePageActivateButtonClicked()
        {
	        return LogEvent("Button_Add_Gateway_Code_Activate");
        }

        public Task TrackHubActivatePageHelpClicked()
        {
	        return LogEvent("Button_Add_Gateway_Code_Help");
        }
        
        /// <summary>
        /// Page_Add_Device is shared with the select-device page and the Tuya help page. Those two
        /// add parameters, so a Page_Add_Device without parameters comes from this page.
        /// </summary>
        public Task TrackAddDeviceSelectPairingTypePageLoad()
        {
	        return LogEvent("Page_Add_Device");
        }

        public Task TrackAddDeviceSelectPairingTypeManufactureClicked()
        {
	        return LogEvent("Button_Add_Device_Manufacturer");
        }

        public Task TrackAddDeviceSelectPairingTypeDeviceTypeClicked()
        {
	        return LogEvent("Button_Add_Device_DeviceType");
        }

        /// <summary>
        /// The deviceName argument is sent under the key category_name and typeValue under
        /// filter_name. Either value may be null and is passed through unchanged.
        /// </summary>
        public Task TrackAddDeviceSelectDevicePageLoad(string deviceName, string typeValue)
        {
	        var parameters = new Dictionary<string, string>
	        {
		        {"category_name", deviceName},
		        {"filter_name", typeValue}
	        };
	        
			return LogEvent("Page_Add_Device", parameters);
        }

        /// <summary>
        /// Uses the same filter_name key as the page load above, paired here with the tapped device
        /// under device_name.
        /// </summary>
        public Task TrackAddDeviceSelectDeviceClicked(string selectedDevice, string typeValue)
        {
	        var parameters = new Dictionary<string, string>
	        {
		        {"device_name", selectedDevice},
		        {"filter_name", typeValue}
	        };
	        
			return LogEvent("Button_Add_Device", parameters);
        }

        public Task TrackTuyaWifiCredentialsPageLoad()
        {
	        return LogEvent("Page_Add_Device_WiFi");
        }

        public Task TrackTuyaWifiCredentialsConfirmButtonClicked()
        {
	        return LogEvent("Button_Add_Device_WiFi_Enter");
        }

        /// <summary>
        /// Logs the same Page_Add_Device id as the pairing-type page and is told apart only by its
        /// single device_name parameter.
        /// </summary>
        public Task TrackTuyaDeviceHelpPageLoad(string deviceName)
        {
	        return LogEvent("Page_Add_Device", "device_name", deviceName);
        }

        public Task TrackTuyaDeviceHelpPageOtherModesClicked()
        {
	        return LogEvent("Button_Add_Device_WiFi_SwitchMode");
        }

        /// <summary>
        /// Button_Add_Device_Start is also logged by both local device pages, so the id alone does
        /// not say which step started pairing.
        /// </summary>
        public Task TrackTuyaDeviceHelpPageNextStepButtonClicked()
        {
	        return LogEvent("Button_Add_Device_Start");
        }

        public Task TrackLocalDeviceDetailsPageLoad(string deviceName)
        {
	        return LogEvent("Page_Add_Device_Details", "device_name", deviceName);
        }

        public Task TrackLocalDeviceDetailsHelpClicked()
        {
	        return LogEvent("Button_Add_Device_help");
        }

        public Task TrackLocalDeviceDetailsAddDeviceButtonClicked()
        {
	        return LogEvent("Button_Add_Device_Start");
        }

        public Task TrackLocalDeviceHelpPageLoad(string deviceName)
        {
	        return LogEvent("Page_Add_Device_Help", "device_name", deviceName);
        }

        public Task TrackLocalDeviceHelpPageAddDeviceButtonClicked()
        {
	        return LogEvent("Button_Add_Device_Start");
        }

        public Task TrackExplorePageLoad()
        {
            return LogEvent("Page_Explore");
        }

        /// <summary>
        /// Uses a separate id from TrackExplorePageLoad, so explore visits reached from the native
        /// login page show up apart from other explore visits.
        /// </summary>
        public Task TrackExplorePageFromNativeLoginLoad()
        {
            return LogEvent("Page_Explore_Login");
        }
    }
}
