using System;
using AndroidHost;
using PCLAppConfig;
using Xunit;

namespace ZenriDex.Tests.Android
{
    // The app's settings are process-wide, like the ones the configuration tests set: those tests don't run beside this one.
    [Collection("App settings")]
    public class BrandStartTests
    {
        [Fact]
        public void A_brand_starts_through_its_own_classes_and_shows_the_login_page_to_a_new_user()
        {
            ConfigurationManager.AppSettings = null;
            var page = Launcher.Start("Obrobex", _ => { }, TimeSpan.FromSeconds(30));

            Assert.NotNull(page);
            Assert.Equal("LoginPageV2", page.GetType().Name);
            Assert.Contains("Button: Login", Launcher.Describe(page));
        }
    }
}
