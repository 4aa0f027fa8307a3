using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Views
{
    // The home screen under the side menu: quick view, devices, rules and history tabs.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailsPage : BottomTabbedPage
    {
        public DetailsPage()
        {
            InitializeComponent();

            // With separate alerts the history tab leaves the alerts out.
            var localStorage = DependencyService.Get<ISimpleStorage>();
            if (localStorage.Get(Constants.IsSeperateAlert, false))
            {
                Children.Add(new HistoryPageWithoutAlert());
            }
            else
            {
                Children.Add(new HistoryPage { Title = Helper.Helper.GetLocalizedString("title_history") });
            }
        }
    }
}
