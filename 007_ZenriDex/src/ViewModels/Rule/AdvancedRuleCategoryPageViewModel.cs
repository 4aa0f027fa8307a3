/*
 * Offers the kinds of item that can be added to a rule or a scene. Checks get device, time and
 * gateway. Actions get device, notification and gateway, plus scene when the wizard builds a rule.
 * Picking a kind creates an empty item group marked with the kind's id. It then opens the device
 * list for device items, or the sub-category page for every other kind, passing the shared wizard
 * model along. GetDeviceRepresentingAllPhones builds the wildcard entry that heads the device list
 * of a device check.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Device;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Rule.Models;
using ZenriDex.Views.Rule;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.ViewModels.Rule
{
    // First step of adding a check ("if") or an action ("then") in the rule and scene wizards: the
    // kind of item. Picking one creates the item and goes on to the device choice or to the item's
    // sub-categories.
    public class AdvancedRuleCategoryPageViewModel : ViewModelBase
    {
        private readonly bool isCheck;
        private readonly bool isRule;
        private readonly AdvancedRuleWizardUIModel advancedRuleWizardUIModel;

        public AdvancedRuleCategoryPageViewModel(bool isCheck, AdvancedRuleWizardUIModel advancedRuleWizardUIModel, bool isRule)
        {
            this.isCheck = isCheck;
            this.isRule = isRule;
            this.advancedRuleWizardUIModel = advancedRuleWizardUIModel;
            // When isCheck is true, isRule does not change the list.
            var categories = isCheck
                ? new[] { AdvancedRuleCategory.device, AdvancedRuleCategory.time, AdvancedRuleCategory.gateway_check }
                : isRule
                    ? new[] { AdvancedRuleCategory.device, AdvancedRuleCategory.notification, AdvancedRuleCategory.gateway, AdvancedRuleCategory.scene }
                    : new[] { AdvancedRuleCategory.device, AdvancedRuleCategory.notification, AdvancedRuleCategory.gateway };
            // Id keeps the enum name, so gateway and gateway_check stay distinct, while both are
            // labelled with the advance_rule_gateway text.
            Categories = categories.Select(c => new AdvancedRulePickerUIModel { Id = c.ToString(), Text = Helper.Helper.GetLocalizedString("advance_rule_" + (c == AdvancedRuleCategory.gateway_check ? AdvancedRuleCategory.gateway : c)), AdvancedCategory = c }).ToList();
            PageTitle = Helper.Helper.GetLocalizedString(isCheck ? "advance_rule_if" : "scene_then");
            CloseCommand = new Command(() => Helper.Helper.PopModalPage());
            SelectedCategoryCommand = new Command<AdvancedRulePickerUIModel>(OnCategorySelected);
        }

        public string PageTitle { get; }
        public IList<AdvancedRulePickerUIModel> Categories { get; }
        public ICommand CloseCommand { get; }
        public ICommand SelectedCategoryCommand { get; }

        /// <summary>
        /// The "any phone" entry put first in the device list of a device check.
        /// </summary>
        public static DevicesWithMulEp GetDeviceRepresentingAllPhones()
        {
            // Finds the first device that has any endpoint whose incaps hold a cluster_id equal to
            // "FFAD". A missing device list, endpoint list or incaps list counts as no match,
            // which leaves dalrofenId null on the entry.
            var phone = DependencyService.Get<IDeviceService>().GetDevices()?.data?
                .FirstOrDefault(d => d.endpoints?.Any(e => e.incaps?.Any(i => i.ContainsKey("cluster_id") && Equals(i["cluster_id"], "FFAD")) ?? false) ?? false);
            return new DevicesWithMulEp
            {
                deviceId = "*",
                endpoint = "*",
                deviceName = Helper.Helper.GetLocalizedString("all_phones"),
                dalrofenId = phone?.dalrofenId,
                IsRootEntryValid = true
            };
        }

        private void OnCategorySelected(AdvancedRulePickerUIModel category)
        {
            // Each pick starts a new, empty group, so the new item begins with no saved checks or
            // actions.
            var group = new GroupedVariablesRuleWizard { Category = category.Id, Checks = new List<Check>(), Actions = new List<Action>() };
            var deviceService = DependencyService.Get<IDeviceService>();
            switch (category.AdvancedCategory)
            {
                // This case must stay above the plain device case, which would otherwise catch
                // device checks too.
                case AdvancedRuleCategory.device when isCheck:
                    var checkDevices = deviceService.GetDevicesValidForAdvancedRuleWithMulEp(true).ToList();
                    // The all-phones entry is inserted ahead of the devices from the service, so
                    // it is always the first choice.
                    checkDevices.Insert(0, GetDeviceRepresentingAllPhones());
                    Helper.Helper.NavigatePage(new ChooseDevicePage(checkDevices, null, false, true, new DeviceAdvancedRuleWizardCheckUIModel(group), advancedRuleWizardUIModel));
                    break;
                case AdvancedRuleCategory.device:
                    // Device actions get the device list built for actions, different flags for
                    // ChooseDevicePage and an action item in place of a check item.
                    Helper.Helper.NavigatePage(new ChooseDevicePage(deviceService.GetDevicesValidForAdvancedRuleWithMulEp(false).ToList(), null, true, true, new DeviceAdvancedRuleWizardActionUIModel(group), advancedRuleWizardUIModel));
                    break;
                case AdvancedRuleCategory.time:
                    OpenSubCategories(new TimeAdvancedRuleWizardCheckUIModel(group, advancedRuleWizardUIModel));
                    break;
                case AdvancedRuleCategory.gateway_check:
                    OpenSubCategories(new GatewayAdvancedRuleWizardCheckUIModel(group));
                    break;
                case AdvancedRuleCategory.notification:
                    OpenSubCategories(new NotificationAdvancedRuleWizardActionUIModel(group, advancedRuleWizardUIModel));
                    break;
                case AdvancedRuleCategory.gateway:
                    OpenSubCategories(new GatewayAdvancedRuleWizardActionUIModel(group));
                    break;
                case AdvancedRuleCategory.scene:
                    OpenSubCategories(new SceneAdvancedRuleWizardActionUIModel(group, advancedRuleWizardUIModel));
                    break;
            }
        }

        private void OpenSubCategories(AdvancedRuleWizardItemUIModel item)
        {
            // The last argument is true in the scene wizard and false in the rule wizard.
            Helper.Helper.NavigatePage(new AdvancedRuleSubCategoryPage(item, advancedRuleWizardUIModel, !isRule));
        }
    }
}
