using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserFeedbackPage : ContentPage
    {
        public UserFeedbackPage()
        {
            InitializeComponent();
        }
    }
}
