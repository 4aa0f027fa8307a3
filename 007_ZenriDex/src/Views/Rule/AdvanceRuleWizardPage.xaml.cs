using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.ViewModels.Rule;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Rule.Models;

namespace ZenriDex.Views.Rule
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvanceRuleWizardPage : ContentPage, ITimeZonePage
    {
        public AdvanceRuleWizardPage(string ruleId = null)
        {
            InitializeComponent();
            // NOTE: sometimes we're passing a null
            BindingContext = new AdvanceRuleWizardPageViewModel(ruleId);
        }

        public AdvanceRuleWizardPage(AdvancedRuleWizardUIModel advancedRuleWizardUIModel)
        {
            InitializeComponent();
            BindingContext = new AdvanceRuleWizardPageViewModel(advancedRuleWizardUIModel);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AdvanceRuleWizardPageViewModel)BindingContext).OnViewModelActive(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AdvanceRuleWizardPageViewModel)BindingContext).OnViewModelInactive(this, EventArgs.Empty);
        }
    }
}
