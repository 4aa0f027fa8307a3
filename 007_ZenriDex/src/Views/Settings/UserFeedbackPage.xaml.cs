/*
 * Builds the compiled XAML feedback page and gives each page instance its own new view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Settings;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserFeedbackPage : ContentPage
    {
        public UserFeedbackPage()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so the elements it builds inherit this binding
            // context.
            BindingContext = new UserFeedbackPageViewModel();
        }
    }
}
