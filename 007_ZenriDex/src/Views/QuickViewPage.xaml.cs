/*
 * Page code-behind that builds its view model from the page's navigation and the stackLayout
 * container, binds it, and tells the view model when the page appears or disappears.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;
using ZenriDex.Helper;
using FFImageLoading.Svg.Forms;
using FFImageLoading.Svg;
using DLToolkit.Forms.Controls;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class QuickViewPage : ContentPage
	{
        QuickViewPageViewModel quickViewVM;

		public QuickViewPage()
		{
			InitializeComponent();
            // Must follow InitializeComponent, since stackLayout is only assigned once the XAML
            // has loaded.
            quickViewVM = new QuickViewPageViewModel(Navigation, stackLayout);
            BindingContext = quickViewVM;

		}

        protected override void OnAppearing()
        {
            quickViewVM.OnViewModelActiveAsync(this, EventArgs.Empty);

            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            quickViewVM.OnViewModelInactiveAsync(this, EventArgs.Empty);

            base.OnDisappearing();
        }
    }
}
