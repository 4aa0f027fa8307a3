using Xamarin.Forms;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;
using System;
using System.Linq;
using Xamarin;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPageV2 : ContentPage
    {
        public LoginPageV2(bool openLogin = false)
        {
            InitializeComponent();
            var viewModel = new LoginPageV2ViewModel();
            BindingContext = viewModel;

            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            height = Application.Current.MainPage.Height;
            width = Application.Current.MainPage.Width;
        }

        private int? gifPos;
        private double height;
        private double width;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((LoginPageV2ViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);

            gifPos = ((LoginPageV2ViewModel)BindingContext).GetGifPos();

            mediaElement.Play();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (Device.RuntimePlatform != "Android")
            {
                if (this.width != width || this.height != height)
                {
                    this.width = width;
                    this.height = height;
                    int position = carousel.Position;
                    var itemsSource = carousel.ItemsSource;
                    carousel.ItemsSource = Enumerable.Empty<ContentView>();
                    carousel.ItemsSource = itemsSource;
                    carousel.Position = position;
                }
            }
            else
            {
                if (this.width != width || this.height != height)
                {
                    this.width = width;
                    this.height = height;
                    var source = mediaElement.Source;
                    mediaElement.Source = null;
                    mediaElement.Source = source;
                    mediaElement.Play();
                }
            }
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((LoginPageV2ViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);

            mediaElement.Pause();
        }

        private void carouselView_PositionChanged(object sender, PositionChangedEventArgs e)
        {

            if (gifPos != null)
            {
                if (e.PreviousPosition == gifPos - 1)
                {
                    ((LoginPageV2ViewModel)BindingContext).HideGif();
                }
                if (e.CurrentPosition == gifPos - 1)
                {
                    ((LoginPageV2ViewModel)BindingContext).ShowGif();
                }
            }
        }
    }

}
