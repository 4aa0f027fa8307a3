/*
 * A slider that can snap its value to whole numbers, runs a command when the user lets go of the
 * thumb, and carries the colours of a gradient track, its height and an upright flag for the
 * renderers that draw it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class CustomSlider : Slider
    {
        /// <summary>
        /// When true, every value is rounded to a whole number right after it changes.
        /// </summary>
        public static readonly BindableProperty SnapToTicksProperty =
            BindableProperty.Create(nameof(SnapToTicks), typeof(bool), typeof(CustomSlider), false);

        /// <summary>
        /// Runs once per release of the thumb, with the value at that moment.
        /// </summary>
        public static readonly BindableProperty DragCompletedCommandProperty =
            BindableProperty.Create(nameof(DragCompletedCommand), typeof(ICommand), typeof(CustomSlider));

        /// <summary>
        /// SliderMode, GradientColors, IsVertical and TrackHeight only hold values; nothing in this
        /// class reads them.
        /// </summary>
        public static readonly BindableProperty SliderModeProperty =
            BindableProperty.Create(nameof(SliderMode), typeof(SliderMode), typeof(CustomSlider), SliderMode.SolidColor);

        public static readonly BindableProperty GradientColorsProperty =
            BindableProperty.Create(nameof(GradientColors), typeof(IList<Color>), typeof(CustomSlider));

        public static readonly BindableProperty IsVerticalProperty =
            BindableProperty.Create(nameof(IsVertical), typeof(bool), typeof(CustomSlider), false);

        /// <summary>Height of the drawn track, in dp.</summary>
        public static readonly BindableProperty TrackHeightProperty =
            BindableProperty.Create(nameof(TrackHeight), typeof(float), typeof(CustomSlider), 4f);

        public CustomSlider()
        {
            // Setting Value to the rounded number raises ValueChanged again, but the value is then
            // whole, so the condition fails and there is no loop. Math.Round sends halves to the
            // even neighbour: 3.6 gives 4, 2.5 gives 2 and 3.5 gives 4.
            ValueChanged += (sender, e) =>
            {
                if (SnapToTicks && Math.Round(e.NewValue) != e.NewValue)
                {
                    Value = Math.Round(e.NewValue);
                }
            };
            // Because ValueChanged has already snapped the value, the command receives the whole
            // number when SnapToTicks is on. A null command, or CanExecute returning false, skips
            // it.
            DragCompleted += (sender, e) =>
            {
                if (DragCompletedCommand?.CanExecute(Value) == true)
                {
                    DragCompletedCommand.Execute(Value);
                }
            };
        }

        public bool SnapToTicks
        {
            get => (bool)GetValue(SnapToTicksProperty);
            set => SetValue(SnapToTicksProperty, value);
        }

        public ICommand DragCompletedCommand
        {
            get => (ICommand)GetValue(DragCompletedCommandProperty);
            set => SetValue(DragCompletedCommandProperty, value);
        }

        public SliderMode SliderMode
        {
            get => (SliderMode)GetValue(SliderModeProperty);
            set => SetValue(SliderModeProperty, value);
        }

        /// <summary>
        /// May be null, which is the default.
        /// </summary>
        public IList<Color> GradientColors
        {
            get => (IList<Color>)GetValue(GradientColorsProperty);
            set => SetValue(GradientColorsProperty, value);
        }

        public bool IsVertical
        {
            get => (bool)GetValue(IsVerticalProperty);
            set => SetValue(IsVerticalProperty, value);
        }

        public float TrackHeight
        {
            get => (float)GetValue(TrackHeightProperty);
            set => SetValue(TrackHeightProperty, value);
        }
    }
}
