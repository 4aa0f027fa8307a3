/*
 * Backs a history list page whose view model is built with the page's navigation and set as its
 * binding context. When the last item of the list's ObservableCollection appears, the page scrolls
 * it into view and asks the view model to load more. The view model is told when the page appears
 * and disappears. The segmented control's height is set from device idiom and orientation on each
 * layout pass.
 */
using ZenriDex.Models;
using ZenriDex.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPageWithoutAlert : ContentPage
    {
        public HistoryPageWithoutAlert ()
        {
            InitializeComponent ();
	    BindingContext = new HistoryPageViewModel (Navigation);

            listView.ItemAppearing += (sender, e) => {
                var items = (listView.ItemsSource as ObservableCollection<HistoryPageModel>);

                // Paging only starts when the item now appearing is the collection's final one.
                if(e.Item == items.Last () ) {
                    listView.ScrollTo (e.Item, ScrollToPosition.MakeVisible, animated: false);
                    (BindingContext as HistoryPageViewModel).OnLoadMoreAsync ();
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as HistoryPageViewModel).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pairs with OnAppearing so the view model gets an inactive call for each active call.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as HistoryPageViewModel).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Fix for Tablets
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                // Width greater than height counts as landscape, so a 1024 by 768 tablet gets 80.
                if (width > height)
                {
                    //Device in Landscape mode
                    segmented_control.HeightRequest = 80;
                }
                else
                {
                    //Device in Portrait mode
                    segmented_control.HeightRequest = 40;
                }
            }
            else
            {
                // Every non-tablet idiom keeps 40 whatever the orientation.
                segmented_control.HeightRequest = 40;
            }
        }
    }
}
