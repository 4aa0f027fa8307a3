/*
 * Lists a device's guest passwords, with a view model built from the device, endpoint and cluster
 * ids holding the data. Appear and disappear events reach the view model, and swipe handling keeps
 * a single row open at a time.
 */
using ZenriDex.Controls;
using static ZenriDex.Helper.Constants;
using ZenriDex.ViewModels.Devices.Tuya;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GuestsPasswordListPage : ContentPage
    {
        public GuestsPasswordListPage(string deviceId, string endpointId, string clusterId)
        {
            InitializeComponent();
            // The casts in the other handlers expect BindingContext to stay this view model type.
            BindingContext = new GuestsPasswordListPageViewModel(deviceId, endpointId, clusterId);
        }

        /// <summary>
        /// Runs on every appearance, not only the first, so the view model is marked active again
        /// each time.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((GuestsPasswordListPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((GuestsPasswordListPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        private void SwipeView_SwipeStarted(object sender, SwipeStartedEventArgs e)
        {
            // Closes every other swipe row once one starts swiping. Children whose exact runtime
            // type differs, subclasses included, are left alone.
            for (int i = 0; i < listViewGuestsPassword.Children.Count; i++)
            {
                if (((View)listViewGuestsPassword.Children[i]).GetType() == typeof(DALROFENSwipeView))
                {
                    if((listViewGuestsPassword.Children[i] as DALROFENSwipeView) != (DALROFENSwipeView)sender)
                    {
                        (listViewGuestsPassword.Children[i] as DALROFENSwipeView).Close(animated: true);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the slider event unchanged to the view model's swipe state.
        /// </summary>
        private void CustomScrollView_Callback(object sender, SliderEvent e)
        {
            ((GuestsPasswordListPageViewModel)BindingContext).SetSwipeState(e);
        }
    }
}
