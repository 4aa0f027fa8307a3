/*
 * Code-behind for a Xamarin.Forms page that builds a ChooseDevicePageViewModel from its
 * constructor arguments as the binding context, clears list selection after each pick, and passes
 * page appear and disappear events on to that view model.
 */
namespace ZenriDex.Views.Rule
{
    using System;
    using System.Collections.Generic;
    using ZenriDex.ViewModels;
    using ZenriDex.ViewModels.Rule;
    using ZenriDex.ViewModels.Rule.Models;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseDevicePage : ContentPage
    {
        public ChooseDevicePage(List<DevicesWithMulEp> devices, DevicesWithMulEp selectedDevice, bool isMainDeviceSelectionDisable = false, bool fromAdvancedRule = false, AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel = null, AdvancedRuleWizardUIModel advancedRuleWizardUIModel = null)
        {
            this.InitializeComponent();
            BindingContext = new ChooseDevicePageViewModel(devices, selectedDevice, isMainDeviceSelectionDisable, fromAdvancedRule, advancedRuleWizardItemUIModel, advancedRuleWizardUIModel);

            // Resetting SelectedItem to null lets the same row be picked again; the reset raises
            // ItemSelected once more with a null item, which simply sets null again.
            this.listViewDevices.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((ChooseDevicePageViewModel)this.BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((ChooseDevicePageViewModel)this.BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
