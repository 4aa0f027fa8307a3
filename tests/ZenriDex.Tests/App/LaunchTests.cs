using System.Linq;
using Backend;
using Xunit;
using static ZenriDex.Tests.App.SignedInApp;
using ZenriDex.ViewModels;
using ZenriDex.Views;

namespace ZenriDex.Tests.App
{
    [Collection("App settings")]
    public class LaunchTests
    {
        readonly SignedInApp app;

        public LaunchTests(SignedInApp app) { this.app = app.Home(); }

        // With stored tokens the app signs in by itself and lands on the dashboard of the first home.
        [Fact]
        public void StoredTokensLandOnTheHomeDashboard()
        {
            var dashboard = app.WaitFor<QuickViewPage>();
            Assert.Equal(Seed.Home, ((ZenriDex.State.DALROFENState)app.App.State).CurrentGatewayId);
            Assert.IsType<LandingPageViewModel>(((LandingPage)app.App.MainPage).BindingContext);
            Assert.NotNull(dashboard.BindingContext);
        }

        // The dashboard's mode buttons set the home's mode in the backend.
        [Fact]
        public void DashboardModeButtonSetsTheHomeMode()
        {
            var model = (QuickViewPageViewModel)app.WaitFor<QuickViewPage>().BindingContext;
            OnMain(() => model.ChangeModeToNight.Execute(null));
            SignedInApp.Until(() => app.Store(s => (string)s.Gateway(Seed.Home).Info["mode"]) == "night", "mode night");
            SignedInApp.Until(() => model.ListOfModeIcon?.Night_Icon_Active == true, "the night button shown active");
            OnMain(() => model.ChangeModeToHome.Execute(null));
            SignedInApp.Until(() => app.Store(s => (string)s.Gateway(Seed.Home).Info["mode"]) == "home", "mode home");
        }
    }
}
