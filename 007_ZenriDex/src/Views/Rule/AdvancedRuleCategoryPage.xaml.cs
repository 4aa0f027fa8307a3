/*
 * Lists the categories of conditions or actions for the advanced rule or scene wizard.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Rule;
using ZenriDex.ViewModels.Rule.Models;

namespace ZenriDex.Views.Rule
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvancedRuleCategoryPage : ContentPage
    {
        // isRule: opened from the rule wizard (false: from the scene wizard).
        public AdvancedRuleCategoryPage(bool isCheck, AdvancedRuleWizardUIModel advancedRuleWizardUIModel, bool isRule = false)
        {
            InitializeComponent();
            // isCheck, the wizard model and isRule go to the view model unchanged, and the view
            // model decides what the list shows.
            BindingContext = new AdvancedRuleCategoryPageViewModel(isCheck, advancedRuleWizardUIModel, isRule);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AdvancedRuleCategoryPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AdvancedRuleCategoryPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
