/*
 * One joining device on the local pairing progress page: the row its page's PairingDeviceItemTemplate
 * builds (icon, name with rename, status, percentage, joined / failed mark, rule templates and the
 * progress bar). Also the page's two-argument constructor with its binding context, and the parts
 * the item template uses: the page it reads resources from and the rule template row.
 */
using System;
using ZenriDex.ViewModels.Devices.Pairing.Wizard.LocalDevices;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices.Pairing.Wizard.LocalDevices
{
    public class AddDeviceWizardLocalDevicesProgressDetail : ContentView
    {
        protected override void OnParentSet()
        {
            base.OnParentSet();
            Element parent = Parent;
            while (parent != null && !(parent is AddDeviceWizardLocalDevicesProgress))
                parent = parent.Parent;
            if (parent != null && Content == null)
                Content = ((AddDeviceWizardLocalDevicesProgress)parent).CreatePairingDeviceItem();
        }
    }

    public partial class AddDeviceWizardLocalDevicesProgress
    {
        public AddDeviceWizardLocalDevicesProgress(string deviceName, string instructionUrl) : this()
        {
            BindingContext = new AddDeviceWizardLocalDevicesProgressViewModel(deviceName, instructionUrl);
        }

        internal View CreatePairingDeviceItem()
        {
            return (View)new PairingDeviceItemTemplate { root = this }.LoadDataTemplate();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as AddDeviceWizardLocalDevicesProgressViewModel)?.OnViewModelActive(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as AddDeviceWizardLocalDevicesProgressViewModel)?.OnViewModelInactive(this, EventArgs.Empty);
        }

        private sealed partial class PairingDeviceItemTemplate
        {
            internal object[] parentValues = new object[0];
            internal AddDeviceWizardLocalDevicesProgress root;
        }

        /// <summary>A rule template offered for the joined device, switched on or off.</summary>
        private sealed class RuleItemTemplate
        {
            internal object[] parentValues;
            internal AddDeviceWizardLocalDevicesProgress root;

            internal object LoadDataTemplate()
            {
                var selected = new Switch { HorizontalOptions = LayoutOptions.End };
                selected.SetBinding(Switch.IsToggledProperty, nameof(RuleTemplateSelectionModel.IsSelected));
                return selected;
            }
        }
    }
}
