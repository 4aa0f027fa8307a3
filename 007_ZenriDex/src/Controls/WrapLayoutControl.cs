/*
 * Builds one child view per item of a bound list from an item template, reuses existing child
 * views where it can, and shows at most MaxDisplayItems of them in a wrapping flex panel.
 * Assigning ItemsSource rebuilds the children. For lists that raise collection-change
 * notifications, it also subscribes so that each later change rebuilds them from the whole list.
 * ItemTemplate must be set before a list is assigned.
 */
using Xamarin.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace ZenriDex.Controls
{
    public class WrapLayoutControl : FlexLayout
    {
        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// -1, the default, means no limit; 0 shows nothing, and any other negative value also
        /// shows every view because the countdown never reaches zero.
        /// </summary>
        public int MaxDisplayItems
        {
            get { return (int)GetValue(MaxDisplayItemsProperty); }
            set { SetValue(MaxDisplayItemsProperty, value); }
        }

        /// <summary>
        /// Set the item source property.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(
              nameof(ItemsSource),
              typeof(IList),
              typeof(WrapLayoutControl),
              defaultBindingMode: BindingMode.OneWay,
              propertyChanging: OnItemsSourceChanged);

        /// <summary>
        /// Set the item template property.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(
              nameof(ItemTemplate),
              typeof(DataTemplate),
              typeof(WrapLayoutControl),
              defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Set the max display items property.
        /// </summary>
        public static readonly BindableProperty MaxDisplayItemsProperty =
            BindableProperty.Create(
              nameof(MaxDisplayItems),
              typeof(int),
              typeof(WrapLayoutControl),
              defaultValue: -1,
              defaultBindingMode: BindingMode.OneWay,
              propertyChanging: OnMaxDisplayItemsChanged);



        public WrapLayoutControl()
        {
            Padding = new Thickness(0);
            Margin = new Thickness(0);
        }

        private static void OnMaxDisplayItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

        /// <summary>
        /// Registered as propertyChanging, so it runs before the new list is stored; the rebuild
        /// takes the list as an argument rather than reading ItemsSource.
        /// </summary>
        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as WrapLayoutControl).OnItemsSourceChangedImpl((IList)oldValue, (IList)newValue);
        }

        private void OnItemsSourceChangedImpl(IList oldValue, IList newValue)
        {
            // Unsubscribing from the previous list stops its later changes from rebuilding this
            // panel.
            if (oldValue != null && oldValue is INotifyCollectionChanged oldNotifyCollectionChanged)
            {
                oldNotifyCollectionChanged.CollectionChanged -= OnCollectionChanged;
            }
            if (newValue == null)
            {
                Children.Clear();
                return;
            }
            FillContainer(newValue);

            if (newValue is INotifyCollectionChanged notifyCollectionChanged)
            {
                notifyCollectionChanged.CollectionChanged += OnCollectionChanged;
            }
        }

        private void FillContainer(IList newValue)
        {
            var itemTemplate = ItemTemplate;
            if (itemTemplate == null) throw new System.NotSupportedException("ItemTemplate must be specified!");

            // Only views still attached as children are reused, so views left out by an earlier
            // limit are created anew.
            var existingViews = new List<View>(Children);
            Children.Clear();

            // With 5 existing views and 3 items, views 3 and 4 become hidden and are never
            // re-added below.
            for (int j = 0; j < existingViews.Count; j++)
            {
                // Set all to visibility false
                existingViews[j].IsVisible = (j < newValue.Count);
            }

            for (int i = 0; i < newValue.Count; i++)
            {
                var newItem = newValue[i];
                if (existingViews.Count > i)
                {
                    if (itemTemplate != null)
                    {
                        // Reused views are only rebound, so they keep whichever template created
                        // them even when a selector would pick another for the new item.
                        existingViews[i].BindingContext = newItem;
                    }
                }
                else
                {
                    if (itemTemplate != null)
                    {
                        var template = itemTemplate;
                        // A selector picks the template per item; content that is not a View is
                        // skipped, so that item gets no view.
                        if (template is DataTemplateSelector selector)
                        {
                            template = selector.SelectTemplate(newItem, this);
                        }
                        if (template.CreateContent() is View content)
                        {
                            content.BindingContext = newItem;
                            existingViews.Add(content);
                        }
                    }
                }
            }

            // Show only MaxDisplayItems Views
            int showingTotal = MaxDisplayItems == -1 ? existingViews.Count : MaxDisplayItems;
            // Adds visible views in order until the limit is used up; for example, 3 items with
            // MaxDisplayItems 2 attach only the first two views.
            foreach (var view in existingViews)
            {
                if (view.IsVisible && showingTotal != 0)
                {
                    Children.Add(view);
                    showingTotal--;
                }
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change rebuilds from the whole sender list, ignoring the change details in e.
            FillContainer((IList)sender);
        }
    }
}
