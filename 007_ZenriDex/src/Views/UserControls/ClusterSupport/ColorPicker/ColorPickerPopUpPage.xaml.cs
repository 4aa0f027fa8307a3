/*
 * Shows a popup colour picker that builds its view model from the given device ID and endpoint,
 * then passes the page's appear and disappear events on to that view model.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using ZenriDex.Controls.ColorWheelControl.Control;

namespace ZenriDex.Views.UserControls.ClusterSupport.ColorPicker
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorPickerPopUpPage : PopupPage
    {
        public ColorPickerPopUpPage(string deviceID, string endpoint)
        {
            InitializeComponent();
            // OnAppearing and OnDisappearing cast BindingContext back to this view model type, so
            // setting a different BindingContext elsewhere would make them throw
            // InvalidCastException.
            this.BindingContext = new ColorPickerPopUpPageViewModel(deviceID,endpoint);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            //The view was appeared. Load data
            ((ColorPickerPopUpPageViewModel)BindingContext).OnViewModelActiveAsync(this, new EventArgs());
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((ColorPickerPopUpPageViewModel)BindingContext).OnViewModelInactiveAsync(this, new EventArgs());
        }
    }
}
