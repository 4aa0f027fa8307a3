/*
 * Declares each usage event the app can report, with one Task-returning method per screen view,
 * page load, button click or action, so callers can await the result or ignore it. Arguments are
 * plain strings, ints, string sequences or collections of string-int tuples. The interface sets no
 * rule on null or empty values and leaves that to each implementation. NullAnalytics implements
 * every member by returning a completed task, so any member added here must also be added there.
 */
namespace ZenriDex.Analytics
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IAnalytics
    {
        Task TrackAboutScreen();

        Task TrackAccountScreen();

        Task TrackActivateZWave(string mode);

        Task TrackAddDevice(string deviceCategory, string deviceName);

        Task TrackAddDeviceScreen();

        Task TrackAddGateway();

        Task TrackAddGatewayScreen();

        /// <summary>
        /// numberOfDevices is a plain int, so the contract itself does not rule out zero or
        /// negative counts.
        /// </summary>
        Task TrackAddGroup(int numberOfDevices);

        Task TrackAddGroupScreen();

        /// <summary>
        /// modes is an IEnumerable and may be lazy; whether it is enumerated, and how often, is up
        /// to the implementation, and NullAnalytics never enumerates it.
        /// </summary>
        Task TrackAddRule(IEnumerable<string> modes, string ruleTemplateName);

        Task TrackAddRuleScreen();

        Task TrackAddScreen();

        Task TrackChangeSmartMode(string smartMode);

        Task TrackDeviceDetailsScreen(string deviceType);

        /// <summary>
        /// Each Tuple pairs a string (Item1) with an int (Item2); the contract fixes only these
        /// types.
        /// </summary>
        Task TrackDevicesScreen(ICollection<Tuple<string, int>> categories);

        Task TrackEditRuleScreen(string ruleTemplateId);

        /// <summary>
        /// TrackError takes free text, and implementations decide what, if anything, is kept.
        /// </summary>
        Task TrackError(string error);

        Task TrackFilterHistory(string filter);

        Task TrackFilterRules(string filter);

        Task TrackGatewayPartnerScreen();

        Task TrackGatewayScreen();

        Task TrackGatewayZWaveScreen();

        Task TrackGraphScreen(string deviceType, string clusterId);

        Task TrackHistoryScreen();

        Task TrackImprintScreen();

        Task TrackRefreshDevice(string deviceType);

        Task TrackRuleSchedulerScreen(string deviceName, string ruleTemplateId);

        Task TrackRulesScreen(int numberOfRules);

        Task TrackSelectRuleSchedulerModes(IEnumerable<string> modes);

        /// <summary>
        /// deviceGroups has the same Tuple&lt;string, int&gt; shape as the categories argument of
        /// TrackDevicesScreen.
        /// </summary>
        Task TrackStatusScreen(string smartMode, ICollection<Tuple<string, int>> deviceGroups);

        Task TrackSupportScreen();

        Task TrackUserTermsScreen();

        /// <summary>
        /// The members from here on follow a page-load or button-click naming pattern, and most
        /// take no arguments.
        /// </summary>
        Task TrackPageLogin();

        Task TrackLoginButtonClick();

        Task TrackNativeLoginPageLoad();

        Task TrackQuickViewPageLoad();

        Task TrackQuickViewPageMenuButtonClick();

        Task TrackQuickViewPageAddButtonClick();

        Task TrackQuickViewPageSmartModeClick();

        Task TrackDevicesPageLoad();

        Task TrackDevicesPageMenuButtonClick();

        Task TrackDevicesPageAddButtonClick();

        Task TrackRulesPageLoad();

        Task TrackRulesPageMenuButtonClick();

        Task TrackRulesPageAddButtonClick();

        Task TrackHistoryPageMenuButtonClick();

        Task TrackHistoryPageAddButtonClick();

        Task TrackSelectHubPageLoad();

        Task TrackEditHubPageLoad();

        Task TrackLogoutButtonClick();

        Task TrackDeleteButtonClick();

        Task TrackAddRuleCategoryClicked(string categoryName);

        Task TrackAddRuleSelectRuleTemplatePageLoad();

        Task TrackAddRuleSelectRuleTemplateClicked(string ruleTemplate);

        Task TrackAddRuleSaveClicked();

        Task TrackAdvancedRulePageLoad();

        Task TrackAdvancedRuleSaveButtonClick();

        Task TrackCreateGroupNextButtonClick();

        Task TrackCreateGroupAddDevicesPageLoad();

        Task TrackCreateGroupAddDevicesSaveButtonClick();

        Task TrackAddUserPageLoad();

        Task TrackAddUserInviteButtonClick();

        Task TrackAddScreenSelectHubClicked();

        Task TrackAddGatewayHelpPageLoad();

        Task TrackAddGatewayHelpEnterCodeClicked();

        Task TrackHubActivatePageActivateButtonClicked();

        Task TrackHubActivatePageHelpClicked();

        Task TrackAddDeviceSelectPairingTypePageLoad();

        Task TrackAddDeviceSelectPairingTypeManufactureClicked();

        Task TrackAddDeviceSelectPairingTypeDeviceTypeClicked();

        /// <summary>
        /// Both string arguments are unchecked by the contract, and NullAnalytics ignores them.
        /// </summary>
        Task TrackAddDeviceSelectDevicePageLoad(string deviceName, string typeValue);

        Task TrackAddDeviceSelectDeviceClicked(string selectedDevice, string typeValue);

        Task TrackTuyaWifiCredentialsPageLoad();

        Task TrackTuyaWifiCredentialsConfirmButtonClicked();

        Task TrackTuyaDeviceHelpPageLoad(string deviceName);

        Task TrackTuyaDeviceHelpPageOtherModesClicked();

        Task TrackTuyaDeviceHelpPageNextStepButtonClicked();

        Task TrackLocalDeviceDetailsPageLoad(string deviceName);

        Task TrackLocalDeviceDetailsHelpClicked();

        Task TrackLocalDeviceDetailsAddDeviceButtonClicked();

        Task TrackLocalDeviceHelpPageLoad(string deviceName);

        Task TrackLocalDeviceHelpPageAddDeviceButtonClicked();

        Task TrackExplorePageLoad();

        Task TrackExplorePageFromNativeLoginLoad();
    }
}
