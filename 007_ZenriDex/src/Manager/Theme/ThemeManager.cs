/*
 * Replaces the app's merged resource dictionary with one of several branded light or dark
 * palettes, or with one picked from the device's light/dark setting. It then copies key colours
 * into static fields that code can read directly. LoadTheme does the work: it clears the
 * dictionaries, adds the chosen one, refreshes the static colours, raises ThemeChanged and can
 * save the choice. SetThemeForFlavor maps a plain light/dark/system choice to the current
 * flavour's palette. IsDarkThemeOn answers from the saved choice, not from the loaded dictionary.
 */
using ZenriDex.Data.Configuration;
using ZenriDex.Manager.Theme.Models;
using ZenriDex.ThemeResources;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Manager.Theme.ThemeManager))]
namespace ZenriDex.Manager.Theme
{
    public class ThemeManager : IThemeManager
    {
        /// <summary>
        /// Raised with this as sender and null arguments, so listeners learn only that a change
        /// happened.
        /// </summary>
        public event EventHandler ThemeChanged;

        /// <summary>
        /// These are static and shared by every ThemeManager instance. They hold whatever
        /// LoadColors last read, and they go stale if the resources change without a LoadColors
        /// call.
        /// </summary>
        public static Color MainAppColor;
        public static Color PrimaryColor;
        public static Color SecondaryColor;
        public static Color NavBarBgColor;
        public static Color SubcaptionTextColor;
        public static Color AppTextColor;
        public static Color BottomSheetValueFrameColor;

        private IConfigurationService _configurationService;

        public AppFlavors AppFlavor => DependencyService.Get<IConfigurationService>().GetAppFlavor();

        public ThemeManager()
        {
            _configurationService = DependencyService.Get<IConfigurationService>();
        }

        public void LoadTheme(Themes theme, bool isSave = false)
        {
            // Clearing first keeps only one theme dictionary active. It also removes any other
            // dictionaries merged into the application resources.
            var mergedDictionaries = Application.Current.Resources.MergedDictionaries;

            if (mergedDictionaries != null)
            {
                mergedDictionaries.Clear();

                // DALROFENTheme has no case of its own, so it falls to the default palette, as does any
                // other unlisted value.
                switch (theme)
                {
                    case Themes.BrivaliaTheme:
                        mergedDictionaries.Add(new BrivaliaResources());
                        break;
                    case Themes.BrivaliaDarkTheme:
                        mergedDictionaries.Add(new BrivaliaDarkModeResources());
                        break;
                    case Themes.ObrobexTheme:
                        mergedDictionaries.Add(new ObrobexResources());
                        break;
                    case Themes.ObrobexDarkTheme:
                        mergedDictionaries.Add(new ObrobexDarkModeResources());
                        break;
                    case Themes.DALROFENDarkTheme:
                        mergedDictionaries.Add(new DALROFENDarkModeResources());
                        break;
                    // For System, the dictionaries are cleared and then LoadTheme is called again
                    // with a concrete theme. That nested call adds the dictionary, loads the
                    // colours and raises ThemeChanged itself, and this outer call then loads the
                    // colours a second time.
                    case Themes.System:
                        LoadThemeForSystemFlavor();
                        break;
                    default:
                        mergedDictionaries.Add(new DALROFENDefaultThemeResources());
                        break;
                }
            }

            // Must run after the dictionary swap so the static colours match the new palette.
            LoadColors();

            // Skipped for System because the nested call has already raised the event once.
            if(theme != Themes.System)
            {
                ThemeChanged?.Invoke(this, null);
            }

            // For System, the value saved is Themes.System, not the concrete palette picked for
            // it, so the device setting is checked again on every later load.
            if(isSave)
            {
                _configurationService.SaveCurrentAppTheme(theme);
            }
        }

        public void LoadColors()
        {
            MainAppColor = GetSystemColor("main_app_color");
            PrimaryColor = GetSystemColor("primary_color");
            SecondaryColor = GetSystemColor("secondary_color");
            NavBarBgColor = GetSystemColor("nav_bar_bg_color");
            SubcaptionTextColor = GetSystemColor("subcaption_text_color");
            AppTextColor = GetSystemColor("AppTextColor");
            BottomSheetValueFrameColor = GetSystemColor("BottomSheetValueFrameColor");
        }

        private static Color GetSystemColor(string colorKey)
        {
            // A missing key yields Color.Default. A value under the key that is not a Color makes
            // the cast throw.
            if (Application.Current.Resources.TryGetValue(colorKey, out var value))
            {
                return (Color)value;
            }
            return Color.Default;
        }

        private void LoadThemeForSystemFlavor()
        {
            // Any value other than Light, Unspecified included, picks the dark palette.
            if (AppInfo.RequestedTheme == AppTheme.Light)
            {
                if(AppFlavor == AppFlavors.BrivaLia)
                {
                    LoadTheme(Themes.BrivaliaTheme);
                }
                else if(AppFlavor == AppFlavors.Obrobex)
                {
                    LoadTheme(Themes.ObrobexTheme);
                }
                else
                {
                    LoadTheme(Themes.DALROFENTheme);
                }
            }
            else
            {
                if (AppFlavor == AppFlavors.BrivaLia)
                {
                    LoadTheme(Themes.BrivaliaDarkTheme);
                }
                else if (AppFlavor == AppFlavors.Obrobex)
                {
                    LoadTheme(Themes.ObrobexDarkTheme);
                }
                else
                {
                    LoadTheme(Themes.DALROFENDarkTheme);
                }
            }
        }

        /// <summary>
        /// Each branch loads without the save flag and then saves explicitly, which matches
        /// LoadTheme(theme, true).
        /// </summary>
        public void SetThemeForFlavor(BasicThemes basicTheme)
        {
            switch (basicTheme)
            {
                case BasicThemes.Light:
                    if (AppFlavor == AppFlavors.BrivaLia)
                    {
                        LoadTheme(Themes.BrivaliaTheme);
                        _configurationService.SaveCurrentAppTheme(Themes.BrivaliaTheme);
                    }
                    else if (AppFlavor == AppFlavors.Obrobex)
                    {
                        LoadTheme(Themes.ObrobexTheme);
                        _configurationService.SaveCurrentAppTheme(Themes.ObrobexTheme);
                    }
                    else
                    {
                        LoadTheme(Themes.DALROFENTheme);
                        _configurationService.SaveCurrentAppTheme(Themes.DALROFENTheme);
                    }
                    break;
                case BasicThemes.Dark:
                    if (AppFlavor == AppFlavors.BrivaLia)
                    {
                        LoadTheme(Themes.BrivaliaDarkTheme);
                        _configurationService.SaveCurrentAppTheme(Themes.BrivaliaDarkTheme);
                    }
                    else if (AppFlavor == AppFlavors.Obrobex)
                    {
                        LoadTheme(Themes.ObrobexDarkTheme);
                        _configurationService.SaveCurrentAppTheme(Themes.ObrobexDarkTheme);
                    }
                    else
                    {
                        LoadTheme(Themes.DALROFENDarkTheme);
                        _configurationService.SaveCurrentAppTheme(Themes.DALROFENDarkTheme);
                    }
                    break;
                case BasicThemes.System:
                    LoadThemeForSystemFlavor();
                    _configurationService.SaveCurrentAppTheme(Themes.System);
                    break;
            }
        }

        public bool IsDarkThemeOn()
        {
            // The saved value comes back as an object and may be a Themes or a BasicThemes value.
            // Anything else gives false.
            var currentTheme = DependencyService.Get<IConfigurationService>().GetCurrentAppTheme();

            if(currentTheme is Themes)
            {
                var theme = (Themes)currentTheme;

                switch (theme)
                {
                    case Themes.System:
                        // The device setting is read at call time, so this answer follows OS
                        // changes even when the loaded dictionary has not been reloaded.
                        if (AppInfo.RequestedTheme != AppTheme.Light)
                        {
                            return true;
                        }
                        return false;
                    case Themes.BrivaliaDarkTheme:
                    case Themes.ObrobexDarkTheme:
                    case Themes.DALROFENDarkTheme:
                        return true;
                    default:
                        return false;
                }
            }
            else if (currentTheme is BasicThemes)
            {
                var basicTheme = (BasicThemes)currentTheme;

                if (basicTheme == BasicThemes.Dark)
                {
                    return true;
                }

                if (basicTheme == BasicThemes.System)
                {
                    if (AppInfo.RequestedTheme != AppTheme.Light)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
