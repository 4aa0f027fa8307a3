/*
 * Platform service that tells pages when the soft keyboard appears or goes away.
 */
using System;

namespace ZenriDex.PlatformInterfaces
{
    public interface IKeyboardManager
    {
        event EventHandler KeyboardIsShown;

        event EventHandler KeyboardIsHidden;
    }
}
