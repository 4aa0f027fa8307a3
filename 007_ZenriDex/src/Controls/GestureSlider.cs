/*
 * Slider whose public TouchDownEvent and TouchUpEvent delegates, when invoked by other code, raise
 * TouchDown and TouchUp with this slider as sender.
 */
using System;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class GestureSlider : Slider
    {
        /// <summary>
        /// A public delegate field rather than an event, so code outside the class can invoke it
        /// directly.
        /// </summary>
        public EventHandler TouchDownEvent;
        public event EventHandler TouchDown;

        public EventHandler TouchUpEvent;
        public event EventHandler TouchUp;

        public GestureSlider()
        {
            TouchDownEvent = new EventHandler((c, e) =>
            {
                TouchDown?.Invoke(this, EventArgs.Empty);
            });

            TouchUpEvent = new EventHandler((c, e) =>
            {
                TouchUp?.Invoke(this, EventArgs.Empty);
            });
        }
    }
}
