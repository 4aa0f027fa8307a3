using System;
using System.Collections.Generic;
using DLToolkit.Forms.Controls;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class DevicesPage : ContentPage
    {
        DevicesPageViewModel deviceVM;
        bool firstTime;
        public DevicesPage ()
        {
            InitializeComponent ();

            deviceVM = new DevicesPageViewModel (Navigation, string.Empty, thermostatTemperaturePicker);
            BindingContext = deviceVM;

            listview.ItemSelected += (sender, e) => {
                ((ListView)sender).SelectedItem = null;
            };
            listview.FlowItemAppearing += Listview_FlowItemAppearing;

            if (Device.Idiom == TargetIdiom.Phone)
            {
                listview.SeparatorVisibility = SeparatorVisibility.Default;
            }
            else
            {
                listview.SeparatorVisibility = SeparatorVisibility.None;
            }
        }

        public DevicesPage (string quickViewCategory)
        {
            InitializeComponent ();

            deviceVM = new DevicesPageViewModel (Navigation, quickViewCategory, thermostatTemperaturePicker);
            BindingContext = deviceVM;

            listview.ItemSelected += (sender, e) => {
                ((ListView)sender).SelectedItem = null;
            };
            listview.FlowItemAppearing += Listview_FlowItemAppearing;
        }

        // Opened from the room list: shows the room's devices under the room's name.
        public DevicesPage (ZenriDex.Models.RoomsModel room) : this ()
        {
            Title = room?.Name;
            deviceVM.SelectedRoom = room;
        }

        protected override void OnAppearing()
        {
            if (((App)Application.Current).CameraPageOpened)
            {
                deviceVM.IsActivityIndicatorRunning = true;
                MessagingCenter.Subscribe<Object> (this, "Released", OnReleased);

                // Notify CameraPage that this page is appearing and the video is about to close
                MessagingCenter.Send<Object> (this, "Release");
                ((App)Application.Current).CameraPageOpened = false;
            }

            deviceVM.OnViewModelActiveAsync (this, EventArgs.Empty);
            base.OnAppearing ();
        }
           
        void Listview_FlowItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            // Keep it simple. Changing row height of FlowDataTemplate is not possible. For iPad and Android we only need 1 column anyhow.
            if (e.Item is System.Collections.Generic.IEnumerable<Object>) // This is the group header
            {
                if (Device.Idiom == TargetIdiom.Tablet) // iPad und android
                {
                    if (Device.RuntimePlatform == Device.iOS) // specifics for iPad
                        ((DevicesPageViewModel.DeviceListData)((FlowObservableCollection<Object>)e.Item) [0]).RowHeight = 100d;
                    else // specifics for android
                        ((DevicesPageViewModel.DeviceListData)((FlowObservableCollection<Object>)e.Item) [0]).RowHeight = 80d;
                }
                else // iPhone oder Smartphone mit Android
                    ((DevicesPageViewModel.DeviceListData)((FlowObservableCollection<Object>)e.Item) [0]).RowHeight = 70.0;
            }
        }

        // Handle case of camera watch release
        void OnReleased(Object obj)
        {
            deviceVM.IsActivityIndicatorRunning = false;
            MessagingCenter.Unsubscribe<object> (this, "Released");
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing ();
            deviceVM.OnViewModelInactiveAsync (this, EventArgs.Empty);
        }

        protected override bool OnBackButtonPressed()
        {
            // When back button is pressed, reset SelectedQuickViewCategory property.
            // This will ensure, that Devicepage will always be the right one.
            deviceVM.SelectedQuickViewCategory = string.Empty;
            return base.OnBackButtonPressed ();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            //Method detects orientation change
            if (Device.Idiom == TargetIdiom.Tablet) //iPad and android is rendered 3 col in landscape mode
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    listview.RowHeight = 100;
                }
                else
                {
                    listview.RowHeight = 80;
                }
                if (Width > height)
                {
                    listview.FlowColumnCount = 3;
                    deviceVM.IsLandscape = true;
                }
                else
                {
                    listview.FlowColumnCount = 2;
                    deviceVM.IsLandscape = false;
                }
            }
            else //iPhone or Android-Smartphone ist rendered in one col only
            {
                listview.FlowColumnCount = 1;
                listview.RowHeight = 70;
                deviceVM.IsLandscape = false;
            }
            base.OnSizeAllocated (width, height);
        }

        void TempPickerUnfocussed(object sender, FocusEventArgs e){
            deviceVM.TempPickerUnfocussed ();
        }
    }
}
