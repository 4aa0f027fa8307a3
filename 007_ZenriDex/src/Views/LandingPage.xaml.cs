/*
 * Builds a landing page whose view model receives the navigation of its Detail page, the page
 * itself and, in one constructor, a login response. On Android it colours the navigation bar from
 * application resources, and it passes appearing and disappearing on to the view model.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.ViewModels;
using ZenriDex.Controls;
using ZenriDex.Models.Responses;

namespace ZenriDex.Views 
{
    public partial class LandingPage : WelriDor
	{
		public LandingPage ()
		{
			InitializeComponent ();
			// The cast requires Detail to be a NavigationPage once InitializeComponent has run;
			// any other page type throws InvalidCastException.
			BindingContext = new LandingPageViewModel(((NavigationPage)Detail).Navigation, this);

            if (Device.RuntimePlatform == Device.Android)
            {
                // The indexer throws if either resource key is missing from the application
                // resources.
                navigationPage.BarTextColor = (Color)Application.Current.Resources["NavigationBarForeground"];
                navigationPage.BarBackgroundColor = (Color)Application.Current.Resources["NavigationBarBackground"];
            }
            
            MasterBehavior = MasterBehavior.Popover;
		}

        /// <summary>
        /// Same setup as the parameterless constructor, except that loginResponse is passed on to
        /// the view model.
        /// </summary>
        public LandingPage(LoginResponse loginResponse)
        {
            InitializeComponent();
            BindingContext = new LandingPageViewModel(((NavigationPage)Detail).Navigation, this, loginResponse);

            if (Device.RuntimePlatform == Device.Android)
            {
                navigationPage.BarTextColor = (Color)Application.Current.Resources["NavigationBarForeground"];
                navigationPage.BarBackgroundColor = (Color)Application.Current.Resources["NavigationBarBackground"];
            }

            MasterBehavior = MasterBehavior.Popover;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((LandingPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((LandingPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
	}
}
