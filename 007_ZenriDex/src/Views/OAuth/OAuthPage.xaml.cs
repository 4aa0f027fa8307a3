/*
 * Hosts the sign-in web view and passes its load errors and the page's appearing and disappearing
 * events to an OAuthPageViewModel, whose bound properties set the web view's address, cookies and
 * progress and whether the spinner or the page shows. Each constructor creates its own view model,
 * and only the parameterless one hooks load errors.
 */
using System;
using ZenriDex.ViewModels.OAuth;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.OAuth
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OAuthPage : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ZenriDex.Views.OAuth.OAuthPage" /> class.
        /// Generic constructor for login or sing on
        /// </summary>
        public OAuthPage()
        {
            InitializeComponent();

            BindingContext = new OAuthPageViewModel();

            // returning error UWP needs empty webpage handler
            oAuthWebView.WebViewLoadError -= OnOAuthWebViewLoadError;
            // Removing the handler before adding it means the handler is attached once, even if
            // this line runs again; removing a handler that was never attached does nothing.
            oAuthWebView.WebViewLoadError += OnOAuthWebViewLoadError;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="T:ZenriDex.Views.OAuth.OAuthPage" /> class.
        /// </summary>
        /// <param name="webUrlType">Web URL type.</param>
        public OAuthPage(string webUrlType)
        {
            InitializeComponent();

            // Unlike the parameterless constructor, this path attaches no load-error handler.
            BindingContext = new OAuthPageViewModel(this,webUrlType);

        }

        /// <summary>
        /// Clear cache
        /// </summary>
        public void ClearCache()
        {
            oAuthWebView.ClearCache();
        }


        /// <summary>
        /// Register error handler
        /// </summary>
        private void OnOAuthWebViewLoadError(object sender, System.EventArgs e)
        {
            ((OAuthPageViewModel)BindingContext).OnOAuthWebViewLoadError();
        }

        #region LIFECYCLE

        /// <summary>
        /// Activating view
        /// </summary>
        protected override void OnAppearing()
        {
            // The cast assumes BindingContext is still the OAuthPageViewModel set in the
            // constructor; any other object there makes it throw InvalidCastException.
            base.OnAppearing();

            ((OAuthPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// Leave view
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ((OAuthPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        #endregion
    }
}
