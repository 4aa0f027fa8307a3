// Stand-in for the Xamarin.Forms.Maps library (not served here): the map view with its pins and
// elements (a platform renderer would draw them), pins, circles and the map click event.
using System;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
    public enum PinType
    {
        Generic,
        Place,
        SavedPin,
        SearchResult
    }

    public class Pin : Element
    {
        public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(Position), typeof(Pin), default(Position));
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin));

        public PinType Type
        {
            get => (PinType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        public Position Position
        {
            get => (Position)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }
    }

    public abstract class MapElement : Element
    {
        public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(MapElement), Color.Default);
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(MapElement), 5f);

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }
    }

    public class Circle : MapElement
    {
        public static readonly BindableProperty CenterProperty = BindableProperty.Create(nameof(Center), typeof(Position), typeof(Circle), default(Position));
        public static readonly BindableProperty RadiusProperty = BindableProperty.Create(nameof(Radius), typeof(Distance), typeof(Circle), default(Distance));
        public static readonly BindableProperty FillColorProperty = BindableProperty.Create(nameof(FillColor), typeof(Color), typeof(Circle), Color.Default);

        public Position Center
        {
            get => (Position)GetValue(CenterProperty);
            set => SetValue(CenterProperty, value);
        }

        public Distance Radius
        {
            get => (Distance)GetValue(RadiusProperty);
            set => SetValue(RadiusProperty, value);
        }

        public Color FillColor
        {
            get => (Color)GetValue(FillColorProperty);
            set => SetValue(FillColorProperty, value);
        }
    }

    public class MapClickedEventArgs : EventArgs
    {
        public MapClickedEventArgs(Position position) => Position = position;

        public Position Position { get; }
    }

    public class Map : View
    {
        public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);
        public static readonly BindableProperty HasZoomEnabledProperty = BindableProperty.Create(nameof(HasZoomEnabled), typeof(bool), typeof(Map), true);

        public Map()
        {
            // Elements and pins share the map's binding context, as children do.
            MapElements.CollectionChanged += (sender, e) => Adopt(e.NewItems);
            // Pins are adopted here whatever their Label. Xamarin.Forms.Maps throws an
            // ArgumentException when a pin with a null Label is added to a map.
            Pins.CollectionChanged += (sender, e) => Adopt(e.NewItems);
        }

        public event EventHandler<MapClickedEventArgs> MapClicked;

        public ObservableCollection<MapElement> MapElements { get; } = new ObservableCollection<MapElement>();

        public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

        public bool IsShowingUser
        {
            get => (bool)GetValue(IsShowingUserProperty);
            set => SetValue(IsShowingUserProperty, value);
        }

        public bool HasZoomEnabled
        {
            get => (bool)GetValue(HasZoomEnabledProperty);
            set => SetValue(HasZoomEnabledProperty, value);
        }

        /// <summary>The region shown; set by MoveToRegion.</summary>
        public MapSpan VisibleRegion { get; private set; }

        /// <summary>
        /// Here VisibleRegion takes the span at once and raises the change itself. In
        /// Xamarin.Forms.Maps, MoveToRegion only asks the platform renderer to move, and
        /// VisibleRegion changes when the renderer reports the region it shows.
        /// </summary>
        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan;
            OnPropertyChanged(nameof(VisibleRegion));
        }

        /// <summary>Called by the platform (or a test) when the user taps the map.</summary>
        public void SendMapClicked(Position position) => MapClicked?.Invoke(this, new MapClickedEventArgs(position));

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var element in MapElements)
                SetInheritedBindingContext(element, BindingContext);
            foreach (var pin in Pins)
                SetInheritedBindingContext(pin, BindingContext);
        }

        void Adopt(System.Collections.IList items)
        {
            if (items == null)
                return;
            foreach (BindableObject item in items)
                SetInheritedBindingContext(item, BindingContext);
        }
    }
}
