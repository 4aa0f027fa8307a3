/*
 * A scroll view that reports each scroll through Callback.
 */
using System;
using ZenriDex.Views.Devices;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class CustomScrollView : ScrollView
    {
        public event EventHandler<SliderEvent> Callback;

        public CustomScrollView()
        {
            Scrolled += (sender, e) => Callback?.Invoke(this, new SliderEvent(e.ScrollY));
        }
    }
}
