/*
 * Contract of ThemeManager: loads a palette into the application resources and says whether a
 * dark palette is in use.
 */
using System;
using ZenriDex.Manager.Theme.Models;

namespace ZenriDex.Manager.Theme
{
    public interface IThemeManager
    {
        event EventHandler ThemeChanged;

        void LoadTheme(Themes theme, bool isSave = false);

        void SetThemeForFlavor(BasicThemes basicTheme);

        bool IsDarkThemeOn();
    }
}
