/*
 * Backs a device control that shows how many rules a device has and opens that device's rules page
 * when tapped. The count is fetched from the rule service in three cases: at construction,
 * whenever UpdateControl is called, and whenever a rule-changed or rule-deleted message arrives.
 * Each of these cases ends in UpdateRulesCount. Dispose removes both message subscriptions, so it
 * must be called to stop further refreshes for this instance.
 */
using System;
using System.Windows.Input;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Devices;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.DeviceRulesControl
{
    public class DeviceRulesControlModel : ControlModelBase
    {
        private readonly IRuleService ruleService;

        #region // Fields

        private string _rulesCount;

        #endregion // Fields



        #region // Properties
        
        public ICommand OnRuleTappedCommand { get; }
        
        public string Title { get; }

        public string RulesCount
        {
            get => _rulesCount;
            set => SetProperty(ref _rulesCount, value);
        }
        
        public ImageSource RuleIconSource => Helper.Helper.GetSvgImageSource("add_rules.svg");
        
        public ImageSource ArrowIconSource => Helper.Helper.GetSvgImageSource("list_arrowright_white.svg");
        
        #endregion // Properties

        public DeviceRulesControlModel(string deviceId, string title)
        {
            Title = title;
            DeviceID = deviceId;
            OnRuleTappedCommand = new Command(OnRuleTapped);
            UpdateRulesCount();
            // Both messages go to the same handler because either can change the count, and the
            // rule payload is ignored.
            MessagingCenter.Subscribe<object, GetRulesDatum>(this, Messages.RULE_CHANGED, OnRuleChanged);
            MessagingCenter.Subscribe<object, GetRulesDatum>(this, Messages.RULE_DELETED, OnRuleChanged);
        }

        public override void Dispose()
        {
            base.Dispose();
            MessagingCenter.Unsubscribe<object, GetRulesDatum>(this, Messages.RULE_CHANGED);
            MessagingCenter.Unsubscribe<object, GetRulesDatum>(this, Messages.RULE_DELETED);        
        }

        private void OnRuleChanged(object sender, GetRulesDatum getRulesDatum)
        {
            UpdateRulesCount();
        }
        
        public override void UpdateControl(Incap incap)
        {
            base.UpdateControl(incap);
            UpdateRulesCount();
        }
        
        /// <summary>
        /// Callers do not await this, so RulesCount changes later, whenever the fetch completes.
        /// </summary>
        private async void UpdateRulesCount()
        {
            try
            {
                var rules = await DependencyService.Get<IRuleService>().GetRulesReadOnly(DeviceID).ConfigureAwait(false);
                var count = rules.Count;
                // A count of 0 leaves the text empty instead of showing "0", while 3 rules give
                // "3".
                RulesCount = count > 0 ? count.ToString() : string.Empty;
            }
            catch (Exception e)
            {
                // Failures are only logged, and RulesCount keeps its previous value.
                DependencyService.Get<ILogManager>()
                    .GetLog()
                    .Error($"UpdateRulesCount: {e}");
            }
        }
        
        private void OnRuleTapped()
        {
            // Passes this control's device id and title on to the rules page.
            Helper.Helper.NavigatePage(new DeviceRulesPage(DeviceID, Title));
        }
    }
}
