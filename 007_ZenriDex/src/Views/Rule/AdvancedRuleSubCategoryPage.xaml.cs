/*
 * Page that builds its view model from the wizard item and wizard models and binds it, then on
 * each appearance passes itself to the view model's activation method.
 */
using System;
using ZenriDex.ViewModels.Rule;
using ZenriDex.ViewModels.Rule.Models;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Rule
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvancedRuleSubCategoryPage : ContentPage
    {
        public AdvancedRuleSubCategoryPage(AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel,
                                           AdvancedRuleWizardUIModel advancedRuleWizardUIModel,
                                           bool specialCaseForScene = false)
        {
            InitializeComponent();

            var viewModel = new AdvancedRuleSubCategoryPageViewModel(advancedRuleWizardItemUIModel, advancedRuleWizardUIModel, specialCaseForScene);
            // BindingContext must remain this view model type, because OnAppearing casts it back
            // to reach the activation method.
            BindingContext = viewModel;
        }

        /// <summary>
        /// Runs every time the page is shown, not only after construction.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AdvancedRuleSubCategoryPageViewModel) BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }
    }
}
