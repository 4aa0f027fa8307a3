/*
 * Four commands each open an in-app web page. The page's path comes from the channel info in the
 * login response held in the app state. Each path is turned into an application URL, paired with a
 * localized title and opened through the shared navigation helper. No state is kept between taps,
 * so every command reads the current login response when it runs.
 */
using ZenriDex.Helper;
using ZenriDex.Views.General;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class NewsPageViewModel : ViewModelBase
    {
        public NewsPageViewModel()
        {
            // Every command uses the object-parameter form, and no handler reads the parameter, so
            // any binding parameter is ignored.
            PartnersCommand = new Command(OnPartnersClicked);
            ProductsCommand = new Command(OnProductsClicked);
            ExploreCommand = new Command(OnExploreClicked);
            FAQCommand = new Command(OnFAQClicked);
        }

        private void OnPartnersClicked(object obj)
        {
            // The full chain from State to webPaths is dereferenced without checks. The app state
            // must therefore already hold a login response whose channel info has web paths before
            // any of these commands runs.
            Helper.Helper.NavigatePage(new DALROFENWebPage(Helper.Helper.GenerateApplicationUrl(((App)Application.Current).State.GetLoginResponse.data.channelInfo.webPaths.partners), Helper.Helper.GetLocalizedString("news_partners"), false));
        }

        private void OnProductsClicked(object obj)
        {
            Helper.Helper.NavigatePage(new DALROFENWebPage(Helper.Helper.GenerateApplicationUrl(((App)Application.Current).State.GetLoginResponse.data.channelInfo.webPaths.products), Helper.Helper.GetLocalizedString("news_products"), false));
        }

        private void OnExploreClicked(object obj)
        {
            Helper.Helper.NavigatePage(new DALROFENWebPage(Helper.Helper.GenerateApplicationUrl(((App)Application.Current).State.GetLoginResponse.data.channelInfo.webPaths.explore), Helper.Helper.GetLocalizedString("news_explore"), false));
        }

        private void OnFAQClicked(object obj)
        {
            Helper.Helper.NavigatePage(new DALROFENWebPage(Helper.Helper.GenerateApplicationUrl(((App)Application.Current).State.GetLoginResponse.data.channelInfo.webPaths.faq), Helper.Helper.GetLocalizedString("news_faq"), false));
        }

        public ICommand PartnersCommand { get; }

        public ICommand ProductsCommand { get; }

        public ICommand ExploreCommand { get; }

        public ICommand FAQCommand { get; }

        /// <summary>
        /// This override only forwards to the base implementation, so activation behaves exactly as
        /// in ViewModelBase.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
        }
    }
}
