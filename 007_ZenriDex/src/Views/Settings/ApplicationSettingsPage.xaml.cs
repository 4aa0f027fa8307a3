/*
 * The app's settings: account, appearance, legal pages, licences, app update and the version,
 * whose tenth tap turns expert mode (the build line) on or off (ApplicationSettingsPageViewModel).
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Settings;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplicationSettingsPage : ContentPage
    {
        public ApplicationSettingsPage(INavigation navigation)
        {
            InitializeComponent();
            BindingContext = new ApplicationSettingsPageViewModel(navigation);
        }
    }
}
