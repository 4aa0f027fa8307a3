/*
 * Code-behind for a rule-editing page; it builds the view, sets an EditRuleViewModel as its
 * binding context with the page's navigation, the rule and template ids and its pickers, then
 * forwards appear and disappear events to that view model.
 */
namespace ZenriDex.Views {
    using System;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class EditRulePage : global::Xamarin.Forms.ContentPage {
        
        private ZenriDex.Models.Responses.GetRulesDatum selectedItem;

        public EditRulePage(string ruleId, string templateId)
        {
            InitializeComponent();
            selectedItem = selectedItem;

            // Must follow InitializeComponent, which creates the named pickers passed here.
            BindingContext = new ZenriDex.ViewModels.EditRuleViewModel(Navigation, ruleId, templateId, timePicker,
                DevicePicker, HumidityPicker, TemperaturePicker, ModePicker, IlluminancePicker, SetPointPicker, COSensorPicker);
        }

        /// <summary>
        /// Casts BindingContext back to the constructor's view model, so setting another type there
        /// makes this throw.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((ZenriDex.ViewModels.EditRuleViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((ZenriDex.ViewModels.EditRuleViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
