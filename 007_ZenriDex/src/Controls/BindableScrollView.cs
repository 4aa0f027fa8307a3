/*
 * A scroll view listing ItemsSource with ItemTemplate (a DataTemplate of a ViewCell or a View)
 * in one stack along Orientation.
 */
using System.Collections;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class BindableScrollView : ScrollView
    {
        /// <summary>
        /// Setting either ItemsSource or ItemTemplate rebuilds all content through UpdateItems, so
        /// the two may be set in either order.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(BindableScrollView),
                propertyChanged: (b, o, n) => ((BindableScrollView)b).UpdateItems());

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(BindableScrollView),
                propertyChanged: (b, o, n) => ((BindableScrollView)b).UpdateItems());

        /// <summary>
        /// Only replacing the whole collection triggers a rebuild; items added to or removed from
        /// the same collection stay unseen until one of the two properties changes.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        private void UpdateItems()
        {
            // Orientation is read at rebuild time: Horizontal gives a horizontal stack, every
            // other value a vertical one.
            var stack = new StackLayout
            {
                Orientation = Orientation == ScrollOrientation.Horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical
            };
            // With either property null the empty stack still replaces Content, so old items
            // disappear.
            if (ItemsSource != null && ItemTemplate != null)
            {
                foreach (var item in ItemsSource)
                {
                    var content = ItemTemplate.CreateContent();
                    // A ViewCell yields its View and a View is used as is; any other template
                    // content gives null and that item is skipped.
                    var view = content is ViewCell cell ? cell.View : content as View;
                    if (view != null)
                    {
                        view.BindingContext = item;
                        stack.Children.Add(view);
                    }
                }
            }
            Content = stack;
        }
    }
}
