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
                // The rules change on the main thread, where a page's fetch of them lands too, so a broadcast is
                // applied after a list answered before it.
                case GetRulesResponse rules:
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() => ruleService.UpdateRules(rules));
                    return Task.FromResult(true);
                case RuleDeletedBroadcast deleted:
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() => ruleService.DeleteRuleBroadCast(deleted));
                    return Task.FromResult(true);
                default:
                    return Task.FromResult(false);
            }
        }
    }
}
