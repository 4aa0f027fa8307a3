/*
 * Lets a toolbar item show or hide itself by adding itself to, or removing itself from, its parent
 * page's toolbar list whenever IsVisible changes. The change callback does nothing while the item
 * has no parent, and the list edits are queued on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class BindableToolbarItem : ToolbarItem
    {
        public BindableToolbarItem()
        {
            InitVisibility();
        }

        /// <summary>
        /// Registered under the name "BindableToolbarItem" with ToolbarItem as the declaring type;
        /// it defaults to true and binds two-way.
        /// </summary>
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create("BindableToolbarItem", typeof(bool), typeof(ToolbarItem), true, BindingMode.TwoWay, propertyChanged: OnIsVisibleChanged);

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        private void InitVisibility()
        {
            // Runs the change logic once with the current value, but a newly constructed item has
            // no parent yet, so this call returns early.
            OnIsVisibleChanged(this, false, IsVisible);
        }

        private static void OnIsVisibleChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            BindableToolbarItem item = bindable as BindableToolbarItem;
            if (item != null && item.Parent == null)
                return;
            if (item != null)
            {
                // Casts the parent to ContentPage; the Contains checks stop true from adding a
                // duplicate and false from removing an item that is absent.
                IList<ToolbarItem> items = ((ContentPage)item.Parent).ToolbarItems;
                if ((bool)newvalue && !items.Contains(item))
                {
                    Device.BeginInvokeOnMainThread(() =>
                        items.Add(item)
                    );

                }
                else if (!(bool)newvalue && items.Contains(item))
                {
                    Device.BeginInvokeOnMainThread(() =>
                    items.Remove(item)
                    );
                }
            }
        }
    }
}
