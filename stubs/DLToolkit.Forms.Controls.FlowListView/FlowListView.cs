// Stand-in for the DLToolkit.Forms.Controls.FlowListView library (not served here): a ListView that
// lays FlowItemsSource out in rows of FlowColumnCount items, each item drawn by FlowColumnTemplate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

namespace DLToolkit.Forms.Controls
{
    /// <summary>
    /// Only the two constructors are defined here. The library's FlowObservableCollection also
    /// offers batch changes such as AddRange, which raise a single notification. Code written
    /// against this stub can't use those.
    /// </summary>
    public class FlowObservableCollection<T> : ObservableCollection<T>
    {
        public FlowObservableCollection()
        {
        }

        public FlowObservableCollection(IEnumerable<T> items) : base(items)
        {
        }
    }

    /// <summary>One group of rows; Key is the group's FlowGroupDisplayBinding value.</summary>
    public class FlowGroup : FlowObservableCollection<FlowObservableCollection<object>>
    {
        public FlowGroup(object key, IEnumerable<FlowObservableCollection<object>> rows) : base(rows) => Key = key;

        public object Key { get; }
    }

    public class FlowListView : ListView
    {
        public static readonly BindableProperty FlowItemsSourceProperty =
            BindableProperty.Create(nameof(FlowItemsSource), typeof(IList), typeof(FlowListView), propertyChanged: Rebuild);

        public static readonly BindableProperty FlowColumnCountProperty =
            BindableProperty.Create(nameof(FlowColumnCount), typeof(int), typeof(FlowListView), 1, propertyChanged: Rebuild);

        public static readonly BindableProperty FlowColumnTemplateProperty =
            BindableProperty.Create(nameof(FlowColumnTemplate), typeof(DataTemplate), typeof(FlowListView), propertyChanged: Rebuild);

        public static readonly BindableProperty FlowItemTappedCommandProperty =
            BindableProperty.Create(nameof(FlowItemTappedCommand), typeof(ICommand), typeof(FlowListView));

        public static readonly BindableProperty FlowLastTappedItemProperty =
            BindableProperty.Create(nameof(FlowLastTappedItem), typeof(object), typeof(FlowListView), defaultBindingMode: BindingMode.TwoWay);

        readonly List<INotifyCollectionChanged> watched = new List<INotifyCollectionChanged>();

        public FlowListView()
        {
            ItemTemplate = new DataTemplate(() => new FlowRowCell(this));
            ItemAppearing += (sender, e) => FlowItemAppearing?.Invoke(this, e);
        }

        /// <summary>Raised when a row (a FlowObservableCollection of its items) appears.</summary>
        public event EventHandler<ItemVisibilityEventArgs> FlowItemAppearing;

        /// <summary>The items; with IsGroupingEnabled, a list of groups that each enumerate their items.</summary>
        public IList FlowItemsSource
        {
            get => (IList)GetValue(FlowItemsSourceProperty);
            set => SetValue(FlowItemsSourceProperty, value);
        }

        public int FlowColumnCount
        {
            get => (int)GetValue(FlowColumnCountProperty);
            set => SetValue(FlowColumnCountProperty, value);
        }

        public DataTemplate FlowColumnTemplate
        {
            get => (DataTemplate)GetValue(FlowColumnTemplateProperty);
            set => SetValue(FlowColumnTemplateProperty, value);
        }

        /// <summary>Executed with the tapped item.</summary>
        public ICommand FlowItemTappedCommand
        {
            get => (ICommand)GetValue(FlowItemTappedCommandProperty);
            set => SetValue(FlowItemTappedCommandProperty, value);
        }

        public object FlowLastTappedItem
        {
            get => GetValue(FlowLastTappedItemProperty);
            set => SetValue(FlowLastTappedItemProperty, value);
        }

        /// <summary>Evaluated on each source group to give the group's Key.</summary>
        public BindingBase FlowGroupDisplayBinding { get; set; }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == IsGroupingEnabledProperty.PropertyName)
                Rebuild();
        }

        internal void OnItemTapped(object item)
        {
            FlowLastTappedItem = item;
            if (FlowItemTappedCommand != null && FlowItemTappedCommand.CanExecute(item))
                FlowItemTappedCommand.Execute(item);
        }

        static void Rebuild(BindableObject bindable, object oldValue, object newValue) => ((FlowListView)bindable).Rebuild();

        void Watch(object collection)
        {
            if (collection is INotifyCollectionChanged notifying)
            {
                notifying.CollectionChanged += OnSourceChanged;
                watched.Add(notifying);
            }
        }

        void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        /// <summary>Recomputes the rows (and groups) from FlowItemsSource.</summary>
        void Rebuild()
        {
            foreach (var collection in watched)
                collection.CollectionChanged -= OnSourceChanged;
            watched.Clear();
            var source = FlowItemsSource;
            if (source == null)
            {
                ItemsSource = null;
                return;
            }
            Watch(source);
            if (IsGroupingEnabled)
            {
                var groups = new List<FlowGroup>();
                foreach (IEnumerable group in source)
                {
                    Watch(group);
                    groups.Add(new FlowGroup(GroupKey(group), Rows(group)));
                }
                ItemsSource = groups;
            }
            else
                ItemsSource = Rows(source).ToList();
        }

        IEnumerable<FlowObservableCollection<object>> Rows(IEnumerable items)
        {
            var columns = Math.Max(1, FlowColumnCount);
            return items.Cast<object>()
                .Select((item, index) => (item, index))
                .GroupBy(x => x.index / columns, x => x.item)
                .Select(row => new FlowObservableCollection<object>(row));
        }

        object GroupKey(object group)
        {
            if (!(FlowGroupDisplayBinding is Binding binding))
                return group;
            var probe = new KeyProbe { BindingContext = group };
            probe.SetBinding(KeyProbe.KeyProperty, new Binding(binding.Path, BindingMode.OneWay, binding.Converter,
                binding.ConverterParameter, binding.StringFormat));
            return probe.GetValue(KeyProbe.KeyProperty);
        }

        class KeyProbe : BindableObject
        {
            public static readonly BindableProperty KeyProperty =
                BindableProperty.Create("Key", typeof(object), typeof(KeyProbe));
        }

        /// <summary>One row: a grid with a column per item, each cell made from FlowColumnTemplate.</summary>
        class FlowRowCell : ViewCell
        {
            readonly FlowListView list;
            readonly Grid grid = new Grid { ColumnSpacing = 0, RowSpacing = 0 };

            public FlowRowCell(FlowListView list)
            {
                this.list = list;
                View = grid;
            }

            protected override void OnBindingContextChanged()
            {
                base.OnBindingContextChanged();
                grid.Children.Clear();
                grid.ColumnDefinitions.Clear();
                for (var i = 0; i < list.FlowColumnCount; i++)
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                if (!(BindingContext is IEnumerable row) || list.FlowColumnTemplate == null)
                    return;
                var column = 0;
                foreach (var item in row)
                {
                    var content = list.FlowColumnTemplate.CreateContent();
                    var view = content as View ?? ((ViewCell)content).View;
                    view.BindingContext = item;
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += (sender, e) => list.OnItemTapped(item);
                    view.GestureRecognizers.Add(tap);
                    grid.Children.Add(view, column++, 0);
                }
            }
        }
    }
}
