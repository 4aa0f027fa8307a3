using System.Linq;
using System.Text.Json.Nodes;
using Backend;
using Xunit;
using ZenriDex.ViewModels;
using ZenriDex.Views;

namespace ZenriDex.Tests.App
{
    [Collection("App settings")]
    public class RulesAndSchedulesTests
    {
        readonly SignedInApp app;

        public RulesAndSchedulesTests(SignedInApp app) { this.app = app; }

        // A rule of the home the test owns (a copy of the seed rule under another id and name).
        JsonObject OwnRule(string id, bool enabled)
        {
            return app.Store(s =>
            {
                var rule = (JsonObject)s.Gateway(Seed.Home).Rules.First(r => (string)r["id"] == "rule1").DeepClone();
                rule["id"] = id; rule["name"] = "Test " + id; rule["enabled"] = enabled;
                s.Gateway(Seed.Home).Rules.Add(rule);
                return rule;
            });
        }

        static JsonObject Rule(Store s, string id) => s.Gateway(Seed.Home).Rules.FirstOrDefault(r => (string)r["id"] == id);

        // G1: the rules tab lists the home's rules and its switch disables one in the backend.
        [Fact]
        public void RulesTabListsRulesAndItsSwitchDisablesOne()
        {
            OwnRule("g1", true);
            var details = (DetailsPage)app.WaitFor<QuickViewPage>().Parent;
            var home = details.CurrentPage;
            var rulesPage = details.Children.OfType<RulesPage>().Single();
            details.CurrentPage = rulesPage;
            try
            {
                var model = (RulesPageViewModel)rulesPage.BindingContext;
                SignedInApp.Until(() => model.RulesPageFilterList.OfType<RuleModel>().Any(r => r.id == "g1" && r.enabled), "rule g1 listed");
                var row = model.RulesPageFilterList.OfType<RuleModel>().Single(r => r.id == "g1");
                model.ToggleRule(row, false);
                SignedInApp.Until(() => app.Store(s => (bool)Rule(s, "g1")["enabled"]) == false, "rule g1 disabled in the backend");
            }
            finally
            {
                details.CurrentPage = home;
                app.Store(s => s.Gateway(Seed.Home).Rules.Remove(Rule(s, "g1")));
            }
        }
    }
}
