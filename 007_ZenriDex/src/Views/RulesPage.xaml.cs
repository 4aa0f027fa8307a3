/*
 * Code-behind for a rules list page: it gives itself a RulesPageViewModel built with its
 * Navigation, forwards appearing, disappearing, delete-menu and switch-toggle events to that
 * model, and sizes a segmented control by device and orientation. Each handler casts
 * BindingContext back to RulesPageViewModel, so another binding context would throw.
 */
using System;
using ZenriDex.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;

using ZenriDex.Helper;

namespace ZenriDex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RulesPage : ContentPage
	{
        public RulesPage()
        {
            InitializeComponent();
            BindingContext = new RulesPageViewModel(Navigation);

            // Clearing the selection lets the same row fire ItemSelected again; the handler
            // re-runs once with a null item.
            listView.ItemSelected += (sender, e) => {
                ((ListView)sender).SelectedItem = null;
            };
        }

        protected override void OnAppearing() {
            base.OnAppearing();
            ((RulesPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
            ((RulesPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        public void OnDelete(object sender, EventArgs e) {
            var mi = ((MenuItem)sender);
            ((RulesPageViewModel)BindingContext).RemoveRule(mi);
        }

        public void OnItemToggled(object sender, ToggledEventArgs e)
        {
            // The switch's BindingContext is its row item; if that is not a RuleModel, ToggleRule
            // receives null.
            var ruleSwitch = ((Switch)sender);
            ((RulesPageViewModel)BindingContext).ToggleRule(ruleSwitch.BindingContext as RuleModel, e.Value);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                // Only a tablet wider than tall, such as 1024x768, gets 80; portrait tablets and
                // phones get 40.
                if (width > height) // landscape
                {
                    segmented_control.HeightRequest = 80;
                }
                else // portrait
                {
                    segmented_control.HeightRequest = 40;
                }
            }
            else
            {
                segmented_control.HeightRequest = 40;
            }
        }
	}
}
