using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ZenriDex.Tests.Android
{
    public class BrandStartTests
    {
        // The Android host runs in its own process (Xamarin.Forms keeps one application per process), with empty storage.
        [Fact]
        public void A_brand_starts_through_its_own_classes_and_shows_the_login_page_to_a_new_user()
        {
            var start = new ProcessStartInfo("dotnet", "AndroidHost.dll Obrobex")
            {
                // its own output folder, whose dependency list is its own
                WorkingDirectory = AppContext.BaseDirectory.Replace(Path.Combine("tests", "ZenriDex.Tests"), Path.Combine("stubs", "AndroidHost")),
                RedirectStandardOutput = true, UseShellExecute = false
            };
            start.Environment["XAMARIN_ESSENTIALS_DATA"] = Path.Combine(Path.GetTempPath(), "ZenriDex.Tests", Guid.NewGuid().ToString("N"));
            using var host = Process.Start(start);
            var output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();

            Assert.Contains("[Application] Obrobex.Droid.MainApplication", output);
            Assert.Contains("Page: ZenriDex.Views.LoginPageV2", output);
            Assert.Contains("Button: Login", output);
        }
    }
}
