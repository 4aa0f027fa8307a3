using ZenriDex.ViewModels.Rule.Models;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Pairing.Wizard.LocalDevices
{
    /// <summary>
    /// Model to enable and disable rules of connected devices
    /// </summary>
    public class RuleTemplateSelectionModel : RuleTemplateModel
    {
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;

                SetProperty(ref _isSelected, value);
                RuleEnableDisableCallBack?.Execute(this);
            }
        }

        public Command RuleEnableDisableCallBack;

        private string deviceId;
        private bool _isSelected = true;
        private bool _isLastItem;

        /// <summary>
        /// DeviceID tied to the Rule to be enabled or disabled
        /// </summary>
        public string DeviceID
        {
            get => deviceId;
            set => SetProperty(ref deviceId, value);
        }

        /// <summary>
        /// Bool to set a underline property in on the list
        /// </summary>
        public bool IsLastItem
        {
            get => _isLastItem;
            set => SetProperty(ref _isLastItem, value);
        }
    }
}
