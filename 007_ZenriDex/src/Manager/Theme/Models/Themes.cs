/*
 * The palettes ThemeManager can load, and the plain light/dark/system choice it maps to the
 * current flavour's palette.
 */
namespace ZenriDex.Manager.Theme.Models
{
    public enum Themes
    {
        DALROFENTheme,
        DALROFENDarkTheme,
        BrivaliaTheme,
        BrivaliaDarkTheme,
        ObrobexTheme,
        ObrobexDarkTheme,
        System
    }

    public enum BasicThemes
    {
        Light,
        Dark,
        System
    }
}
