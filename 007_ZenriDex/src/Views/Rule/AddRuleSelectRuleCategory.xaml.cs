/*
 * Lists the rule-template categories. Its view model holds the page's Navigation and is told when
 * the page appears and disappears.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Rule;

namespace ZenriDex.Views.Rule
{
    // First step of adding a rule from a template: the template categories.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddRuleSelectRuleCategory : ContentPage
    {
        public AddRuleSelectRuleCategory()
        {
            InitializeComponent();
            BindingContext = new AddRuleSelectRuleCategoryViewModel(Navigation);
            // The selection is cleared as soon as it is made, so the same category can be tapped
            // again after returning to this page.
            listView.ItemSelected += (sender, e) => ((ListView)sender).SelectedItem = null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddRuleSelectRuleCategoryViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddRuleSelectRuleCategoryViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
