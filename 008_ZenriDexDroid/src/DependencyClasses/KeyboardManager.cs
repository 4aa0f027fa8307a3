/*
 * Tells pages when the soft keyboard appears or goes away. The events are raised by whoever
 * observes the window's layout (the activity); no keyboard is shown without a device.
 */
using System;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Droid.DependencyClasses
{
    public class KeyboardManager : IKeyboardManager
    {
        public event EventHandler KeyboardIsShown;

        public event EventHandler KeyboardIsHidden;
    }
}
