/*
 * Login screen that binds to a given or new view model, hides the navigation bar, and adds one
 * segmented button per environment name from app settings.
 */
using System;
using PCLAppConfig;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage(LoginPageViewModel loginVM = null)
        {
            InitializeComponent();
            BindingContext = loginVM ?? new LoginPageViewModel();
            NavigationPage.SetHasNavigationBar(this, false);
            // Runs after InitializeComponent, which creates segmentedButtonGroup from the XAML.
            AddSegmentedControl();

        }

        void AddSegmentedControl()
        {
            // A semicolon-separated value such as "dev;prod" gives two buttons, titled "DEV" and
            // "PROD".
            var environments = ConfigurationManager.AppSettings["environments"].Split(';');
            for (int i = 0; i < environments.Length; i++)
            {
                segmentedButtonGroup.SegmentedButtons.Add(new Controls.SegmentedButton() { Title = environments[i].ToUpper() });
            }
        }
    }
}
