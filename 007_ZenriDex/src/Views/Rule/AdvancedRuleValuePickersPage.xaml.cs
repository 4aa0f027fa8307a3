/*
 * Shows value pickers for one advanced-rule wizard item by wrapping it in a view model set as the
 * binding context, and tells that view model when the page appears or disappears.
 */
using ZenriDex.ViewModels.Rule;
using ZenriDex.ViewModels.Rule.Models;
using System;
using Xamarin.Forms;

namespace ZenriDex.Views.Rule
{
    public partial class AdvancedRuleValuePickersPage : ContentPage
    {
        public AdvancedRuleValuePickersPage(AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel) : base()
        {
            this.InitializeComponent();
            // The appearing and disappearing handlers cast BindingContext to this view model type,
            // so replacing it with another type makes them throw.
            this.BindingContext = new AdvancedRuleValuePickersPageViewModel(advancedRuleWizardItemUIModel);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AdvancedRuleValuePickersPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AdvancedRuleValuePickersPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
