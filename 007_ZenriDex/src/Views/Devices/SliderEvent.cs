/*
 * Raised by CustomScrollView while the list scrolls, so the page can close open swipe rows.
 */
using System;

namespace ZenriDex.Views.Devices
{
    public class SliderEvent : EventArgs
    {
        public SliderEvent(double scrollY)
        {
            ScrollY = scrollY;
        }

        public double ScrollY { get; }
    }
}
