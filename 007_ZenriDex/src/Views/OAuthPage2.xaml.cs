/*
 * Builds a sign-in page whose view model gets its backend settings, authentication service, token
 * store, simple storage and navigation from services resolved through DependencyService. An
 * optional deep-link URI is passed on to the view model and can retitle the page. The page's
 * appearing and disappearing events are forwarded to the view model.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Authentication;
using ZenriDex.Data;
using ZenriDex.ViewModels;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Helper;
using ZenriDex.Data.Configuration;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OAuthPage2 : ContentPage
    {
        /// <summary>
        /// Resolved once in the parameterless constructor and reused by the deep-link constructor.
        /// </summary>
        private BackendServicesFactory backendServicesFactory;

        public OAuthPage2()
        {
            InitializeComponent();
            backendServicesFactory = DependencyService.Get<BackendServicesFactory>();
            BindingContext = new OAuthPage2ViewModel
                (
                    backendServicesFactory.BackendSettings,
                    backendServicesFactory.AuthenticationService,
                    new TokenStore(DependencyService.Get<ISecureStorage>()),
                    DependencyService.Get<ISimpleStorage>(),
                    Navigation
                    );
        }

        /// <summary>
        /// Because this() runs first, a view model without the URI is built and then replaced by
        /// this one.
        /// </summary>
        public OAuthPage2(Uri deepLinkUri) : this()
        {
            string createAccountFragment = DependencyService.Get<IConfigurationService>().GetApplicationConfigurationValue("account_creation_link_fragments");
            // The page becomes the account-creation page only when the URI text contains the
            // configured fragment.
            if(deepLinkUri != null && deepLinkUri.ToString().Contains(createAccountFragment))
            {
                Title = Helper.Helper.GetLocalizedString("create_account");
            }
            BindingContext = new OAuthPage2ViewModel
                (
                    deepLinkUri,
                    backendServicesFactory.BackendSettings,
                    backendServicesFactory.AuthenticationService,
                    new TokenStore(DependencyService.Get<ISecureStorage>()),
                    DependencyService.Get<ISimpleStorage>(),
                    Navigation
                    );
        }

        /// <summary>
        /// The cast expects BindingContext to still hold an OAuthPage2ViewModel; any other object
        /// would throw InvalidCastException.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((OAuthPage2ViewModel)BindingContext).OnViewModelActive(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((OAuthPage2ViewModel)BindingContext).OnViewModelInactive(this, EventArgs.Empty);
        }
    }
}
