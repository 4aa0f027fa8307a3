/*
 * Code-behind for the window covering advanced settings page: it builds a view model for one
 * device, endpoint and cluster, makes it the page's binding context, and tells it when the page
 * appears or disappears.
 */
using ZenriDex.ViewModels.Devices;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices {
    public partial class WindowCoveringAdvancedSettings : ContentPage {
         WindowCoveringAdvancedSettingsViewModel windowCoveringAdvancedSettingsViewModel;
        /// <summary>
        /// Constructor.
        /// </summary>
        public WindowCoveringAdvancedSettings(string deviceId, string endpoint, string clusterId) {
            // The XAML initialize components behind.
            InitializeComponent();
            windowCoveringAdvancedSettingsViewModel = new WindowCoveringAdvancedSettingsViewModel(deviceId, endpoint, clusterId);
            // The XAML bindings ShowReverseRotation and ReverseRotationIsToggled resolve against
            // this view model.
            this.BindingContext = windowCoveringAdvancedSettingsViewModel;
        }

        protected override void OnAppearing()
        {
            // The view model is told the page is active before the base appearing handler runs.
            windowCoveringAdvancedSettingsViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            // The view model is told the page is inactive before the base disappearing handler
            // runs.
            windowCoveringAdvancedSettingsViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
            base.OnDisappearing();
        }
    }
}
