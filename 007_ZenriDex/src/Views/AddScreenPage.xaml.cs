/*
 * Builds a compiled XAML page and binds it to a fresh view model.
 */
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddScreenPage : ContentPage
    {
        public AddScreenPage()
        {
            InitializeComponent();
            // The view model receives this page's own Navigation object.
            this.BindingContext = new AddScreenViewModel(Navigation);
        }
    }
}
