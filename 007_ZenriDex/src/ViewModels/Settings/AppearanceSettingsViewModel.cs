/*
 * Settings view model that marks the active appearance (light, dark or system) and applies a new
 * choice. The constructor reads the stored app theme from the configuration service. It checks
 * Light for the flavour light themes, Dark for the flavour dark themes and Default for System, and
 * checks Light if the stored value is not a Themes value. The three tap commands and the
 * SelectedTheme string all end in OnSelectedItem(BasicThemes), which clears all three icons,
 * checks one and tells the theme manager to apply that basic theme.
 */
using System;
using System.Windows.Input;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.Manager.Theme;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

using static ZenriDex.Manager.Theme.Models.Themes;
using static ZenriDex.Helper.Helper;
using static ZenriDex.Manager.Theme.Models.BasicThemes;

namespace ZenriDex.ViewModels.Settings
{
    public class AppearanceSettingsViewModel : ViewModelBase
    {
        /// <summary>
        /// A null icon shows the option as unchecked. After any selection exactly one of these
        /// three icons holds the checkbox image.
        /// </summary>
        private ImageSource _lightCheckedIcon;
        private ImageSource _darkCheckedIcon;
        private ImageSource _defaultCheckedIcon;
        private IConfigurationService _configurationService;
        private ZenriDex.Manager.Theme.Models.Themes _appTheme;
        private IThemeManager _themeManager;
        /// <summary>
        /// The checkbox image is loaded once in the constructor and reused by every later
        /// selection.
        /// </summary>
        private ImageSource _checkBoxIcon;
        private string _selectedTheme;
        public ICommand LightTappedCommand { get; }
        public ICommand DarkTappedCommand { get; }
        public ICommand DefaultTappedCommand { get; }
        public ImageSource LightCheckedIcon
        {
            get => _lightCheckedIcon;
            set => SetProperty(ref _lightCheckedIcon, value);
        }
        public ImageSource DarkCheckedIcon
        {
            get => _darkCheckedIcon;
            set => SetProperty(ref _darkCheckedIcon, value);
        }
        public ImageSource DefaultCheckedIcon
        {
            get => _defaultCheckedIcon;
            set => SetProperty(ref _defaultCheckedIcon, value);
        }

        /// <summary>
        /// This function is Appearance Settings AViewModel Constructor
        /// </summary>
        public AppearanceSettingsViewModel()
        {
            // System is written in full because that name also exists in Themes and as a
            // namespace, so the short form would be ambiguous.
            LightTappedCommand = new Command(() => { OnSelectedItem(Light); });
            DarkTappedCommand = new Command(() => { OnSelectedItem(Dark); });
            DefaultTappedCommand = new Command(() => { OnSelectedItem(ZenriDex.Manager.Theme.Models.BasicThemes.System); });
            _checkBoxIcon = GetSvgImageSource("checkbox_checked.svg", "");
            _configurationService = DependencyService.Get<IConfigurationService>();
            _themeManager = DependencyService.Get<IThemeManager>();
            // A null result or a value of another type goes to the else branch, which checks
            // Light.
            if (_configurationService.GetCurrentAppTheme() is ZenriDex.Manager.Theme.Models.Themes currentAppTheme)
            {
                _appTheme = currentAppTheme;
                // A Themes value that matches none of these cases leaves all three icons
                // unchecked.
                switch (_appTheme)
                {
                    case DALROFENTheme:
                    case BrivaliaTheme:
                    case ObrobexTheme:
                        LightCheckedIcon = GetSvgImageSource("checkbox_checked.svg", "");
                        break;
                    case DALROFENDarkTheme:
                    case BrivaliaDarkTheme:
                    case ObrobexDarkTheme:
                        DarkCheckedIcon = GetSvgImageSource("checkbox_checked.svg", "");
                        break;
                    case ZenriDex.Manager.Theme.Models.Themes.System:
                        DefaultCheckedIcon = GetSvgImageSource("checkbox_checked.svg", "");
                        break;
                    default:
                        break;
                }
            }
            else
            {
                LightCheckedIcon = GetSvgImageSource("checkbox_checked.svg", "");
            }
        }

        /// <summary>
        /// This function is Appearance Settings ViewModelActive function override from ViewModelBase
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
        }

        /// <summary>
        /// This function is Appearance Settings ViewModelInactive function override from ViewModelBase
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }


        /// <summary>
        /// Setting a display name stores it and then applies the matching theme. A null is stored,
        /// but no theme is applied and the icons stay as they are.
        /// </summary>
        public string SelectedTheme
        {
            get => _selectedTheme;
            set
            {
                // The result of SetProperty is ignored, so setting the same name again applies the
                // theme again.
                SetProperty(ref _selectedTheme, value);
                if (value != null)
                {
                    OnSelectedItem(_selectedTheme);
                }
            }
        }

        /// <summary>
        /// This function sets the checked icon for the chosen theme and applies the theme.
        /// </summary>
        /// <param name="theme"></param>
        private void OnSelectedItem(ZenriDex.Manager.Theme.Models.BasicThemes theme)
        {
            // All three icons are cleared before one is set, which keeps exactly one option
            // checked.
            LightCheckedIcon = null;
            DarkCheckedIcon = null;
            DefaultCheckedIcon = null;
            // A value outside the three cases leaves all icons cleared and applies no theme.
            switch (theme)
            {
                case ZenriDex.Manager.Theme.Models.BasicThemes.Light:
                    LightCheckedIcon = _checkBoxIcon;
                    _themeManager.SetThemeForFlavor(Light);
                    break;
                case ZenriDex.Manager.Theme.Models.BasicThemes.Dark:
                    DarkCheckedIcon = _checkBoxIcon;
                    _themeManager.SetThemeForFlavor(Dark);
                    break;
                case ZenriDex.Manager.Theme.Models.BasicThemes.System:
                    DefaultCheckedIcon = _checkBoxIcon;
                    _themeManager.SetThemeForFlavor(ZenriDex.Manager.Theme.Models.BasicThemes.System);
                    break;
            }
        }

        /// <summary>
        /// This function selects the theme based on its display name
        /// </summary>
        /// <param name="theme"></param>
        private void OnSelectedItem(string theme)
        {
            // The match is exact and case-sensitive. Any other string, such as "light theme", does
            // nothing: no icon is cleared and no theme is applied.
            switch (theme)
            {
                case "Light theme":
                    OnSelectedItem(ZenriDex.Manager.Theme.Models.BasicThemes.Light);
                    break;
                case "Dark theme":
                    OnSelectedItem(ZenriDex.Manager.Theme.Models.BasicThemes.Dark);
                    break;
                case "Default/System theme":
                    OnSelectedItem(ZenriDex.Manager.Theme.Models.BasicThemes.System);
                    break;
            }
        }
    }
}
