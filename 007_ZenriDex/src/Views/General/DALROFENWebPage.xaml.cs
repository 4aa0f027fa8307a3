/*
 * Shows a web address in a Xamarin.Forms page: the view model is built from the given URL, the
 * title is set from the caller, and back and forward buttons step through the web view's history.
 */
using ZenriDex.ViewModels.General;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.General
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DALROFENWebPage : ContentPage
    {
        public DALROFENWebPage(string webPageURL, string title, bool isModal = false)
        {
            InitializeComponent();

            // The URL goes only to the view model, which becomes the binding source for the XAML.
            BindingContext = new DALROFENWebPageViewModel(webPageURL);

            Title = title;
        }

        private void backClicked(object sender, System.EventArgs e)
        {
            // Moves within the web view's own history, not the app's page stack.
            webView.GoBack();
        }

        private void forwardClicked(object sender, System.EventArgs e)
        {
            webView.GoForward();
        }
    }
}
