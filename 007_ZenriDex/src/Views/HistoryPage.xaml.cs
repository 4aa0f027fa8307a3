/*
 * Shows a history list bound to HistoryPageViewModel, which receives the page's Navigation. When
 * the last row appears, the list asks the view model for more items. After a camera page visit,
 * the page sends a "Release" message and shows the activity indicator until "Released" comes back.
 * Appearing and disappearing are forwarded to the view model, and on tablets the segmented
 * control's height follows orientation.
 */
using ZenriDex.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;
using System.Linq;
using System.Collections.ObjectModel;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPage : ContentPage
    {
        public HistoryPage()
        {
            InitializeComponent();
            BindingContext = new HistoryPageViewModel(Navigation);
            listView.ItemAppearing += (sender, e) =>
            {
                // Runs only when the appearing row is the final item in the bound collection. The
                // load call is not awaited.
                if (e.Item == (listView.ItemsSource as ObservableCollection<HistoryPageModel>).Last())
                { 
                    listView.ScrollTo(e.Item, ScrollToPosition.MakeVisible, false);    
                    ((HistoryPageViewModel)BindingContext).OnLoadMoreAsync();
                }
            };
            listView.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null; // de-select the row
            };
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The subscription is made before sending "Release" so the reply cannot arrive
            // unheard. The flag is cleared so this happens once per camera visit.
            if (((App)App.Current).CameraPageOpened)
            {
                ((HistoryPageViewModel)BindingContext).IsActivityIndicatorRunning = true;
                MessagingCenter.Subscribe<Object>(this, "Released", OnReleased);
                MessagingCenter.Send<Object>(this, "Release");
                ((App)App.Current).CameraPageOpened = false;
            }
            ((HistoryPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((HistoryPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        private void OnReleased(Object obj)
        {
            ((HistoryPageViewModel)BindingContext).IsActivityIndicatorRunning = false;
            // Unsubscribing makes the handler fire once per release request.
            MessagingCenter.Unsubscribe<Object>(this, "Released");
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);


            if (Xamarin.Forms.Device.Idiom == TargetIdiom.Tablet)
            {
                // Landscape tablets get 80 and portrait tablets get 40. Other idioms always get
                // 40.
                if (width > height)
                    segmented_control.HeightRequest = 80;
                else
                    segmented_control.HeightRequest = 40;
            }
            else
            {
                segmented_control.HeightRequest = 40;
            }
        }
    }
}
