/*
 * Implements IAnalytics as a no-op. Every tracking method ignores its arguments and returns
 * Task.CompletedTask, so awaiting any call finishes at once on the calling thread and nothing is
 * recorded, sent or stored. The class has no fields, so instances share no state and need no setup
 * or disposal. Calls may come in any order and from any thread. Because no method reads its
 * inputs, null strings, empty collections and any integer are accepted without error.
 */
namespace ZenriDex.Analytics
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Each member of IAnalytics needs a matching method here returning Task.CompletedTask, or this
    /// class no longer compiles.
    /// </summary>
    public class NullAnalytics : IAnalytics
    {
        public Task TrackAboutScreen()
        {
            return Task.CompletedTask;
        }

        public Task TrackAccountScreen()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// mode is never read, so null or an empty string gives the same completed task.
        /// </summary>
        public Task TrackActivateZWave(string mode)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Neither deviceCategory nor deviceName is read, so nulls pass without error.
        /// </summary>
        public Task TrackAddDevice(string deviceCategory, string deviceName)
        {
            return Task.CompletedTask;
        }

        public Task TrackAddDeviceScreen()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddGateway()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddGatewayScreen()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// numberOfDevices is ignored, so zero or a negative count is accepted just like a positive
        /// one.
        /// </summary>
        public Task TrackAddGroup(int numberOfDevices)
        {
            return Task.CompletedTask;
        }

        public Task TrackAddGroupScreen()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// modes is never enumerated, so a deferred LINQ query passed here never runs, and a null
        /// sequence causes no error.
        /// </summary>
        public Task TrackAddRule(IEnumerable<string> modes, string ruleTemplateName)
        {
            return Task.CompletedTask;
        }

        public Task TrackAddRuleScreen()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddScreen()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// smartMode is discarded, so any value, including null, has the same effect.
        /// </summary>
        public Task TrackChangeSmartMode(string smartMode)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// deviceType is not read.
        /// </summary>
        public Task TrackDeviceDetailsScreen(string deviceType)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The tuple collection is neither counted nor iterated, so an empty or null collection
        /// behaves the same as a full one.
        /// </summary>
        public Task TrackDevicesScreen(ICollection<Tuple<string, int>> categories)
        {
            return Task.CompletedTask;
        }

        public Task TrackEditRuleScreen(string ruleTemplateId)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The error text is dropped and nothing is logged, so errors reported through this
        /// instance leave no trace.
        /// </summary>
        public Task TrackError(string error)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The filter string is ignored, as it is in TrackFilterRules below.
        /// </summary>
        public Task TrackFilterHistory(string filter)
        {
            return Task.CompletedTask;
        }

        public Task TrackFilterRules(string filter)
        {
            return Task.CompletedTask;
        }

        public Task TrackGatewayPartnerScreen()
        {
            return Task.CompletedTask;
        }

        public Task TrackGatewayScreen()
        {
            return Task.CompletedTask;
        }

        public Task TrackGatewayZWaveScreen()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Both deviceType and clusterId are ignored.
        /// </summary>
        public Task TrackGraphScreen(string deviceType, string clusterId)
        {
            return Task.CompletedTask;
        }

        public Task TrackHistoryScreen()
        {
            return Task.CompletedTask;
        }

        public Task TrackImprintScreen()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// deviceType is unused, so no device lookup or refresh happens.
        /// </summary>
        public Task TrackRefreshDevice(string deviceType)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// deviceName and ruleTemplateId are not read.
        /// </summary>
        public Task TrackRuleSchedulerScreen(string deviceName, string ruleTemplateId)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Any numberOfRules, including zero or a negative value, yields the same completed task.
        /// </summary>
        public Task TrackRulesScreen(int numberOfRules)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// As with TrackAddRule, modes is never enumerated, so a lazy sequence is not run.
        /// </summary>
        public Task TrackSelectRuleSchedulerModes(IEnumerable<string> modes)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Neither smartMode nor deviceGroups is touched, so either may be null.
        /// </summary>
        public Task TrackStatusScreen(string smartMode, ICollection<Tuple<string, int>> deviceGroups)
        {
            return Task.CompletedTask;
        }

        public Task TrackSupportScreen()
        {
            return Task.CompletedTask;
        }

        public Task TrackUserTermsScreen()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The parameterless page-load and click methods from here on also complete at once and
        /// have no side effects.
        /// </summary>
        public Task TrackPageLogin()
        {
            return Task.CompletedTask;
        }

        public Task TrackLoginButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackNativeLoginPageLoad()
        {
            return Task.CompletedTask;
        }


        public Task TrackQuickViewPageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackQuickViewPageMenuButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackQuickViewPageAddButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackQuickViewPageSmartModeClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackDevicesPageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackDevicesPageMenuButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackDevicesPageAddButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackRulesPageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackRulesPageMenuButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackRulesPageAddButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackHistoryPageMenuButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackHistoryPageAddButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackSelectHubPageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackEditHubPageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackLogoutButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackDeleteButtonClick()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// categoryName is ignored.
        /// </summary>
        public Task TrackAddRuleCategoryClicked(string categoryName)
        {
            return Task.CompletedTask;
        }

        public Task TrackAddRuleSelectRuleTemplatePageLoad()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// ruleTemplate is not read.
        /// </summary>
        public Task TrackAddRuleSelectRuleTemplateClicked(string ruleTemplate)
        {
            return Task.CompletedTask;
        }

        public Task TrackAddRuleSaveClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackAdvancedRulePageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackAdvancedRuleSaveButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackCreateGroupNextButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackCreateGroupAddDevicesPageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackCreateGroupAddDevicesSaveButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddUserPageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddUserInviteButtonClick()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddScreenSelectHubClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddGatewayHelpPageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddGatewayHelpEnterCodeClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackHubActivatePageActivateButtonClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackHubActivatePageHelpClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddDeviceSelectPairingTypePageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddDeviceSelectPairingTypeManufactureClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackAddDeviceSelectPairingTypeDeviceTypeClicked()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// deviceName and typeValue are both ignored.
        /// </summary>
        public Task TrackAddDeviceSelectDevicePageLoad(string deviceName, string typeValue)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// selectedDevice and typeValue are both ignored.
        /// </summary>
        public Task TrackAddDeviceSelectDeviceClicked(string selectedDevice, string typeValue)
        {
            return Task.CompletedTask;
        }

        public Task TrackTuyaWifiCredentialsPageLoad()
        {
            return Task.CompletedTask;
        }

        public Task TrackTuyaWifiCredentialsConfirmButtonClicked()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// deviceName is unused.
        /// </summary>
        public Task TrackTuyaDeviceHelpPageLoad(string deviceName)
        {
            return Task.CompletedTask;
        }

        public Task TrackTuyaDeviceHelpPageOtherModesClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackTuyaDeviceHelpPageNextStepButtonClicked()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// deviceName is unused, as it is in TrackLocalDeviceHelpPageLoad.
        /// </summary>
        public Task TrackLocalDeviceDetailsPageLoad(string deviceName)
        {
            return Task.CompletedTask;
        }

        public Task TrackLocalDeviceDetailsHelpClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackLocalDeviceDetailsAddDeviceButtonClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackLocalDeviceHelpPageLoad(string deviceName)
        {
            return Task.CompletedTask;
        }

        public Task TrackLocalDeviceHelpPageAddDeviceButtonClicked()
        {
            return Task.CompletedTask;
        }

        public Task TrackExplorePageLoad()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// This is the last member of IAnalytics, and like the rest it returns the shared completed
        /// task.
        /// </summary>
        public Task TrackExplorePageFromNativeLoginLoad()
        {
            return Task.CompletedTask;
        }
    }
}
