/*
 * Keeps a toggle in step with the stored advanced-settings menu mode for the robot vacuum. It
 * reads the mode when the page becomes active, and whenever the toggle is set it saves FullView or
 * BasicView through the configuration service and updates a localized on/off caption.
 */
using System;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants.DevicesGroup;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class TuyaRobotVaccumAdvancedSettingsPageViewModel : ViewModelBase
    {
        private IConfigurationService configurationService;

        private string menuText;

        private bool menuSettingToggled;

        public TuyaRobotVaccumAdvancedSettingsPageViewModel()
        {
            configurationService = DependencyService.Get<IConfigurationService>();
        }

        public string MenuText
        {
            get { return menuText; }
            set { SetProperty(ref menuText, value); }
        }

        public bool MenuSettingToggled
        {
            get { return menuSettingToggled; }
            // The setter does not check for a change: every assignment, including one with the
            // same value, rewrites MenuText and saves the mode again.
            set
            {
                SetProperty(ref menuSettingToggled, value);

                MenuText = value ? Helper.Helper.GetLocalizedString("robot_vaccum_mode_on")
                    : Helper.Helper.GetLocalizedString("robot_vaccum_mode_off");

                SetAdvancedSettingMenu(value);
            }
        }

        /// <summary>
        /// True saves FullView and false saves BasicView; None is never written here.
        /// </summary>
        private void SetAdvancedSettingMenu(bool value)
        {
            if (value)
            {
                configurationService.SetTuyaRobotVaccumAdvancedSettingMode(TuyaRobotVaccumControlCluster.AdvancedSettingsMenu.FullView);
            }
            else
            {
                configurationService.SetTuyaRobotVaccumAdvancedSettingMode(TuyaRobotVaccumControlCluster.AdvancedSettingsMenu.BasicView);
            }
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            var menuMode = configurationService.GetTuyaRobotVaccumAdvancedSettingMode();
            // None and BasicView both map to false; because the assignment goes through the
            // setter, a stored None is saved back as BasicView. Any other mode leaves both the
            // toggle and the stored value untouched.
            switch (menuMode)
            {
                case TuyaRobotVaccumControlCluster.AdvancedSettingsMenu.None:
                case TuyaRobotVaccumControlCluster.AdvancedSettingsMenu.BasicView:
                    MenuSettingToggled = false;
                    break;
                case TuyaRobotVaccumControlCluster.AdvancedSettingsMenu.FullView:
                    MenuSettingToggled = true;
                    break;
                default:
                    break;
            }
        }
    }
}
