/*
 * Lays a marker image over a gradient slider view in one grid cell and maps horizontal positions
 * to whole values between SliderMinimum and SliderMaximum. The left edge gives the maximum and the
 * right edge the minimum. A pan anywhere on the control drags the marker: while it runs it updates
 * CurrentPosition and snaps the marker to that value, and on release it commits SelectedPosition.
 * A tap on the slider view commits SelectedPosition directly. Every change to SelectedPosition,
 * and the slider view's init event, places the marker through MoveMarkerToPosition.
 */
using Xamarin.Forms;
using FFImageLoading.Svg.Forms;
using SkiaSharp;

namespace ZenriDex.Controls.TemperatureSliderControl
{
    public class TemperatureSliderControl : Grid
    {
        #region BindableProperties

        /// <summary>
        /// No default value is given, so this starts at 0; each change repositions the marker
        /// through OnSelectedPositionChanged.
        /// </summary>
        public static readonly BindableProperty SelectedPositionProperty = BindableProperty.Create(nameof(SelectedPosition),
                                                                                                    typeof(int),
                                                                                                    typeof(TemperatureSliderControl),
                                                                                                    propertyChanged: OnSelectedPositionChanged);

        static void OnSelectedPositionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            TemperatureSliderControl temperatureSliderControl = (TemperatureSliderControl)bindable;
            temperatureSliderControl.MoveMarkerToPosition((int)newValue);
        }

        public int SelectedPosition
        {
            get { return (int)GetValue(SelectedPositionProperty); }
            set
            {
                // The guard skips SetValue when the value is unchanged, so the same position does
                // not move the marker again.
                if (!Equals(SelectedPosition, value))
                {
                    SetValue(SelectedPositionProperty, value);
                }
            }
        }

        /// <summary>
        /// Holds the value under the marker during a drag; it has no change callback, so setting it
        /// alone never moves the marker.
        /// </summary>
        public static readonly BindableProperty CurrentPositionProperty = BindableProperty.Create(nameof(CurrentPosition),
                                                                                                   typeof(int),
                                                                                                   typeof(TemperatureSliderControl));

        public int CurrentPosition
        {
            get { return (int)GetValue(CurrentPositionProperty); }
            set
            {
                if (!Equals(CurrentPosition, value))
                {
                    SetValue(CurrentPositionProperty, value);
                }
            }
        }

        public static readonly BindableProperty SliderMinimumProperty = BindableProperty.Create(nameof(SliderMinimum),
                                                                                                typeof(int),
                                                                                                typeof(TemperatureSliderControl),
                                                                                                0);

        public int SliderMinimum
        {
            get { return (int)GetValue(SliderMinimumProperty); }
            set { SetValue(SliderMinimumProperty, value); }
        }

        /// <summary>
        /// With no default this also starts at 0 like SliderMinimum; both mappings divide by
        /// SliderMaximum - SliderMinimum, so it must be set above the minimum before positions are
        /// used.
        /// </summary>
        public static readonly BindableProperty SliderMaximumProperty = BindableProperty.Create(nameof(SliderMaximum),
                                                                                                typeof(int),
                                                                                                typeof(TemperatureSliderControl));

        public int SliderMaximum
        {
            get { return (int)GetValue(SliderMaximumProperty); }
            set { SetValue(SliderMaximumProperty, value); }
        }

        public static readonly BindableProperty MarkerImageSourceProperty = BindableProperty.Create(nameof(MarkerImageSource),
                                                                                                    typeof(ImageSource),
                                                                                                    typeof(TemperatureSliderControl),
                                                                                                    propertyChanged: OnImageSourceChanged);

        static void OnImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            TemperatureSliderControl temperatureSliderControl = (TemperatureSliderControl)bindable;
            temperatureSliderControl.markerImage.Source = (ImageSource)newValue;
        }

        public ImageSource MarkerImageSource
        {
            get { return (ImageSource)GetValue(MarkerImageSourceProperty); }
            set
            {
                SetValue(MarkerImageSourceProperty, value);
            }
        }

        /// <summary>
        /// MarkerWidth and MarkerHeight default to 0 and are copied to the marker's size requests
        /// whenever they change.
        /// </summary>
        public static readonly BindableProperty MarkerWidthProperty = BindableProperty.Create(nameof(MarkerWidth),
                                                                                              typeof(double),
                                                                                              typeof(TemperatureSliderControl),
                                                                                              propertyChanged: OnMarkerWidthChanged);

        static void OnMarkerWidthChanged(BindableObject bindable, object oldValue, object newValue)
        {
            TemperatureSliderControl temperatureSliderControl = (TemperatureSliderControl)bindable;
            temperatureSliderControl.markerImage.WidthRequest = (double)newValue;
        }

        public double MarkerWidth
        {
            get { return (double)GetValue(MarkerWidthProperty); }
            set
            {
                SetValue(MarkerWidthProperty, value);
            }
        }

        public static readonly BindableProperty MarkerHeightProperty = BindableProperty.Create(nameof(MarkerHeight),
                                                                                              typeof(double),
                                                                                              typeof(TemperatureSliderControl),
                                                                                              propertyChanged: OnMarkerHeightChanged);

        static void OnMarkerHeightChanged(BindableObject bindable, object oldValue, object newValue)
        {
            TemperatureSliderControl temperatureSliderControl = (TemperatureSliderControl)bindable;
            temperatureSliderControl.markerImage.HeightRequest = (double)newValue;
        }

        public double MarkerHeight
        {
            get { return (double)GetValue(MarkerHeightProperty); }
            set
            {
                SetValue(MarkerHeightProperty, value);
            }
        }
        #endregion


        /// <summary>
        /// The marker shares the slider's grid cell with Start alignment, so its TranslationX sets
        /// its horizontal offset over the bar.
        /// </summary>
        SvgCachedImage markerImage;
        TemperatureSliderView temperatureSlider;
        /// <summary>
        /// Holds the marker's TranslationX taken when a pan starts, so Running events can add the
        /// cumulative TotalX to it; Completed reuses it for the marker's center.
        /// </summary>
        double x;

        public TemperatureSliderControl()
        {
            ///Gradient slider
            var gradientGrid = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            temperatureSlider = new TemperatureSliderView()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            temperatureSlider.EnableTouchEvents = true;
            // On the init event the marker is placed at the current SelectedPosition, because the
            // placement depends on the slider view's size.
            temperatureSlider.TemperatureSliderInit += TemperatureSlider_TemperatureSliderInit;
            temperatureSlider.TemperatureSliderTapped += TemperatureSlider_TemperatureSliderTapped;

            gradientGrid.Children.Add(temperatureSlider, 0, 0);

            //marker
            markerImage = new SvgCachedImage()
            {
                HorizontalOptions = LayoutOptions.Start,
                Aspect = Aspect.AspectFit,
            };

            //marker gesture recognizers
            var panGesture = new PanGestureRecognizer();
            panGesture.PanUpdated += PanGesture_PanUpdated;
            // The recognizer is attached to the whole control, not the marker, so a pan that
            // starts anywhere drags the marker from where it was at the start.
            GestureRecognizers.Add(panGesture);

            //this container
            Children.Add(gradientGrid, 0, 0);
            // Added after the gradient grid, so the marker draws above the bar in the same cell.
            Children.Add(markerImage, 0, 0);
        }

        private void PanGesture_PanUpdated(object sender, PanUpdatedEventArgs e)
        {
            SKPoint sKPoint;

            switch (e.StatusType)
            {
                case GestureStatus.Running:

                    // This is the marker's center in slider coordinates: start translation plus
                    // drag distance plus half the marker width; start 80, TotalX 40 and width 40
                    // give 140.
                    var positionX = x + e.TotalX + (markerImage.Width / 2);

                    sKPoint = temperatureSlider.GetPixelSKPoint(new Point(positionX, 0));
                    // Points at or left of the slider's left edge are ignored, since they would
                    // map to the maximum or above.
                    if (sKPoint.X > 0)
                    {
                        SetCurrentPosition(sKPoint);
                    }
                    break;

                case GestureStatus.Started:
                    x = markerImage.TranslationX;
                    break;

                case GestureStatus.Completed:
                    // On release the committed value comes from where the marker sits, which
                    // SetCurrentPosition has already snapped to a whole value, not from the
                    // finger.
                    x = markerImage.TranslationX + (markerImage.Width / 2);
                    
                    sKPoint = temperatureSlider.GetPixelSKPoint(new Point(x, 0));
                    // Setting SelectedPosition fires OnSelectedPositionChanged, which moves the
                    // marker again.
                    SetSelectedPosition(sKPoint);
                    break;
            }
        }

        private void TemperatureSlider_TemperatureSliderInit()
        {
            MoveMarkerToPosition(SelectedPosition);
        }

        private void TemperatureSlider_TemperatureSliderTapped(object sender, TemperatureSliderTappedEventArgs temperatureSliderTappedEventArgs)
        {
            // Only the tap point's X is used; it goes through the same value mapping as a pan
            // release.
            SetSelectedPosition(new SKPoint(temperatureSliderTappedEventArgs.TapPoint.X, 0));
        }

        private void SetCurrentPosition(SKPoint sKPoint)
        {
            // The float result is truncated toward zero: minimum 0, maximum 30, canvas width 300
            // and X 100 give 30 - (int)(30 * 100 / 300) = 20.
            int currentPosition = SliderMaximum - (int)((SliderMaximum - SliderMinimum) * sKPoint.X / temperatureSlider.CanvasSize.Width);
            // A point past the right edge yields a value below SliderMinimum, and that value is
            // discarded.
            if (currentPosition >= SliderMinimum && currentPosition <= SliderMaximum)
            {
                CurrentPosition = currentPosition;
                // Moving the marker to the truncated value makes it step between whole values
                // instead of following the finger smoothly.
                MoveMarkerToPosition(CurrentPosition);
            }
        }

        private void SetSelectedPosition(SKPoint sKPoint)
        {
            // CurrentPosition is assigned first, then SelectedPosition gets the same value; unlike
            // SetCurrentPosition, no range check is applied here.
            SelectedPosition = CurrentPosition = SliderMaximum - (int)((SliderMaximum - SliderMinimum) * sKPoint.X / temperatureSlider.CanvasSize.Width);
        }

        private void MoveMarkerToPosition(int position)
        {
            // This reverses the value mapping in layout units: with slider width 300, minimum 0,
            // maximum 30 and position 20, the center falls at 300 - 300 * 20 / 30 = 100;
            // subtracting the marker's layout X (0 here) and half its width (20) gives a
            // TranslationX of 80.
            markerImage.TranslationX = (((temperatureSlider.Width - temperatureSlider.Width * (position - SliderMinimum) / (SliderMaximum - SliderMinimum)) - markerImage.X) - (markerImage.Width / 2));
        }
    }
}
