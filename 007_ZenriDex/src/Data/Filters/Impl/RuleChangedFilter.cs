namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Rules;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    /// <summary>
    /// Saved rules ("rules") and deleted rules ("rules_deleted") of the selected gateway.
    /// </summary>
    public class RuleChangedFilter : IBroadcastFilter
    {
        private readonly IRuleService ruleService;

        public RuleChangedFilter()
        {
            this.ruleService = DependencyService.Get<IRuleService>();
        }

        public Task<bool> HandleBroadcastAsync(IBroadcast broadcast)
        {
            switch (broadcast)
            {
                case GetRulesResponse rules:
                    ruleService.UpdateRules(rules);
                    return Task.FromResult(true);
                case RuleDeletedBroadcast deleted:
                    ruleService.DeleteRuleBroadCast(deleted);
                    return Task.FromResult(true);
                default:
                    return Task.FromResult(false);
            }
        }
    }
}
