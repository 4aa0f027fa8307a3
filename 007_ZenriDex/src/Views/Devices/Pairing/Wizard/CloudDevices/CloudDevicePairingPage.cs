/*
 * Modal page of the cloud device pairing: the partner's sign-in in a web view, with Close. When
 * the app resumes (the sign-in went through an outside browser), the view model checks whether
 * the account is linked.
 */
using System;
using System.Collections.Generic;
using ZenriDex.Controls;
using ZenriDex.ViewModels.Devices.Pairing.Wizard.CloudDevices;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices.Pairing.Wizard.CloudDevices
{
    public class CloudDevicePairingPage : ContentPage
    {
        private readonly CloudDevicePairingPageViewModel viewModel;

        public CloudDevicePairingPage(string url, IDictionary<string, string> headers, string categoryName, string category)
        {
            // All four arguments go to the view model, and categoryName is also used as the page
            // title.
            viewModel = new CloudDevicePairingPageViewModel(url, headers, categoryName, category);
            BindingContext = viewModel;
            Title = categoryName;
            // Close runs the view model's CloseCommand; this page does not pop itself.
            ToolbarItems.Add(new ToolbarItem { Text = Helper.Helper.GetLocalizedString("pairing_tuya_close"), Command = viewModel.CloseCommand });

            var webView = new ProgressWebViewControl { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            webView.SetBinding(ProgressWebViewControl.WebRequestProperty, nameof(viewModel.WebviewRequestData));
            // Page-load events from the web view reach the view model through PageLoadedCommand.
            webView.SetBinding(ProgressWebViewControl.PageLoadedCommandProperty, nameof(viewModel.PageLoadedCommand));
            var checking = new ActivityIndicator();
            // The spinner runs and shows only while IsChecking is true.
            checking.SetBinding(ActivityIndicator.IsRunningProperty, nameof(viewModel.IsChecking));
            checking.SetBinding(IsVisibleProperty, nameof(viewModel.IsChecking));
            Content = new StackLayout { Children = { checking, webView } };
        }

        /// <summary>
        /// The page subscribes to the app's resume event only while it is visible. OnDisappearing
        /// removes the same handler, so each appear and disappear adds and removes one
        /// subscription.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            (Application.Current as App).OnResumeHandler += Handle_OnResumeHandler;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (Application.Current as App).OnResumeHandler -= Handle_OnResumeHandler;
        }

        /// <summary>
        /// async void because it is an event handler. It runs the linked-account check on every
        /// resume while the page is visible.
        /// </summary>
        public async void Handle_OnResumeHandler(object sender, EventArgs e)
        {
            await viewModel.CheckAccountLinkedAsync();
        }
    }
}
