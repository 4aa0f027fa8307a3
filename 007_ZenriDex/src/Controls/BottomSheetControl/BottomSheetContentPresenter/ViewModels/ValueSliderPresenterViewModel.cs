/*
 * Drives a bottom sheet where the user picks one caption from a list, either by dragging a slider
 * over item indexes or by typing into an entry. The constructor strips the unit from the incoming
 * value, wires the commands and runs Initialize, which sets the slider range, positions the slider
 * and fills the end markers. Typing moves the slider through EntryTextChanged, and sliding
 * rewrites Value through SliderValueChanged. A focused entry blocks the second path so the two
 * don't overwrite each other. Done is gated by IsValidUnit and reports the matched caption with
 * the unit appended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Helper;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    public class ValueSliderPresenterViewModel : BottomSheetControlViewModel
    {
        #region Private fields

        /// <summary>
        /// True while the entry has focus; SliderValueChanged ignores slider moves during that
        /// time.
        /// </summary>
        bool _isEntryFocused;
        bool _hideUnitsAtMarkers;

        /// <summary>
        /// Fixed at construction; when true, every focus change snaps Value to the nearest numeric
        /// caption.
        /// </summary>
        readonly bool _shouldRoundOffToNextPossible;

        string _value;
        string _rangeStartMarker;
        string _rangeEndMarker;
        string _unitOfMeasurement;

        bool _isUnitOfMeasurementVisible;

        IList _itemsSource;
        int _sliderSelectedValue;

        int _rangeMinimum;
        /// <summary>
        /// Highest slider index; the 10 only holds until Initialize sets it to the item count minus
        /// one.
        /// </summary>
        int _rangeMaximum = 10;

        /// <summary>
        /// Neutral text color; IsValidUnit switches it to the alert color whenever Value matches no
        /// caption.
        /// </summary>
        Color _validationColor = Helper.Helper.GetTextColor("Gray3");

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the entry focus changed command.
        /// </summary>
        /// <value>The entry focus changed command.</value>
        public ICommand EntryFocusChangedCommand { get; private set; }

        /// <summary>
        /// Gets or sets the slider value changed command.
        /// </summary>
        /// <value>The slider value changed command.</value>
        public ICommand SliderValueChangedCommand { get; private set; }

        /// <summary>
        /// Gets or sets the entry text changed command.
        /// </summary>
        /// <value>The entry text changed command.</value>
        public ICommand EntryTextChangedCommand { get; private set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get => _value;
            // Trimmed so that a typed " 5 " compares equal to the caption "5" in the matching
            // queries.
            set => SetProperty(ref _value, value?.Trim());
        }

        /// <summary>
        /// Gets or sets the range start marker.
        /// </summary>
        /// <value>The range start marker.</value>
        public string RangeStartMarker
        {
            get => _rangeStartMarker;
            set => SetProperty(ref _rangeStartMarker, value);
        }

        /// <summary>
        /// Gets or sets the range end marker.
        /// </summary>
        /// <value>The range end marker.</value>
        public string RangeEndMarker
        {
            get => _rangeEndMarker;
            set => SetProperty(ref _rangeEndMarker, value);
        }

        /// <summary>
        /// Gets or sets the unit of measurement.
        /// </summary>
        /// <value>The unit of measurement.</value>
        public string UnitOfMeasurement
        {
            get => _unitOfMeasurement;
            set
            {
                SetProperty(ref _unitOfMeasurement, value);
                // Keeps the unit label hidden when no unit is given, including null.
                IsUnitOfMeasurementVisible = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ValueSliderPresenterViewModel"/>
        /// is unit of measurement visible.
        /// </summary>
        /// <value><c>true</c> if is unit of measurement visible; otherwise, <c>false</c>.</value>
        public bool IsUnitOfMeasurementVisible
        {
            get => _isUnitOfMeasurementVisible;
            set => SetProperty(ref _isUnitOfMeasurementVisible, value);
        }

        /// <summary>
        /// Gets or sets the items source.
        /// </summary>
        /// <value>The items source.</value>
        public IList ItemsSource
        {
            get => _itemsSource;
            set => SetProperty(ref _itemsSource, value);
        }

        /// <summary>
        /// Gets or sets the slider selected value.
        /// </summary>
        /// <value>The slider selected value.</value>
        public int SliderSelectedValue
        {
            get => _sliderSelectedValue;
            set => SetProperty(ref _sliderSelectedValue, value);
        }

        /// <summary>
        /// Gets or sets the range minimum.
        /// </summary>
        /// <value>The range minimum.</value>
        public int RangeMinimum
        {
            get => _rangeMinimum;
            set => SetProperty(ref _rangeMinimum, value);
        }

        /// <summary>
        /// Gets or sets the range maximum.
        /// </summary>
        /// <value>The range maximum.</value>
        public int RangeMaximum
        {
            get => _rangeMaximum;
            set => SetProperty(ref _rangeMaximum, value);
        }

        /// <summary>
        /// Gets or sets the color of the validation.
        /// </summary>
        /// <value>The color of the validation.</value>
        public Color ValidationColor
        {
            get => _validationColor;
            set => SetProperty(ref _validationColor, value);
        }
        #endregion

        #region Constructor

        public ValueSliderPresenterViewModel(string title, IList itemsSource, string currentValue, string unit, bool shouldRoundOffToNextPossible = false, string doneButtonTitle = null, bool hideUnitsAtMarkers = false) : base(title, true, true, doneButtonTitle: doneButtonTitle)
        {
            _shouldRoundOffToNextPossible = shouldRoundOffToNextPossible;
            _hideUnitsAtMarkers = hideUnitsAtMarkers;

            ItemsSource = itemsSource;
            UnitOfMeasurement = unit;
            // Removes the unit so Value holds only the caption part, e.g. "21°C" with unit "°C"
            // becomes "21"; every occurrence of the unit text is removed, not just a trailing one.
            Value = !string.IsNullOrEmpty(unit) ? currentValue?.Replace(unit, "") : currentValue;

            SliderValueChangedCommand = new Command(SliderValueChanged);
            EntryTextChangedCommand = new Command<string>(EntryTextChanged);
            EntryFocusChangedCommand = new Command<bool>(EntryFocusChanged);
            // DoneCommand must exist before Initialize runs, because Initialize can reach
            // EntryTextChanged, which calls CanExecute and so refreshes ValidationColor.
            DoneCommand = new Command(OnDoneTapped, IsValidUnit);
            Initialize();
        }
        #endregion

        #region Private methods

        static bool CaptionEqualsNumber(string caption, decimal number)
        {
            return decimal.TryParse(caption, out decimal captionValue) && captionValue == number;
        }

        void OnDoneTapped(object obj)
        {
            decimal parsed;
            var isParsed = decimal.TryParse(Value, out parsed);

            // Index of the first item whose caption equals Value as text or, if Value parses, as a
            // decimal, so "5.0" still matches the caption "5"; -1 when nothing matches.
            var selectedIndex = _itemsSource.OfType<BottomSheetBaseModel>().Select((model, index) => new { index, model })
                .Where(w => w.model.Caption.Equals(Value) || (isParsed && CaptionEqualsNumber(w.model.Caption, parsed)))
                .Select(s => s.index).DefaultIfEmpty(-1).FirstOrDefault();

            // With no match nothing is reported and SelectedAction is not called.
            if (selectedIndex >= 0)
            {
                var selectedValue = _itemsSource[selectedIndex] as BottomSheetBaseModel;
                // Reports the item's own caption rather than the typed text, followed by the unit,
                // e.g. caption "5" with unit "%" gives "5%", and a null unit gives just "5".
                SelectedAction.Invoke((selectedValue.Caption + UnitOfMeasurement).TrimEnd());
            }
        }

        /// <summary>
        /// Initializes the view model
        /// </summary>
        public void Initialize()
        {
            if (_itemsSource != null && _itemsSource.Count > 0)
            {
                // The slider works on indexes 0 to Count - 1, not on the caption values
                // themselves.
                RangeMaximum = _itemsSource.Count - 1;

                // To set SliderSelectedValue to correct value
                if (!string.IsNullOrEmpty(Value))
                    EntryTextChanged(Value);

                var firstModel = _itemsSource.OfType<BottomSheetBaseModel>().FirstOrDefault();
                // Only an exact caption match keeps Value; anything else, e.g. "5.0" against the
                // caption "5", is replaced by the first caption.
                if (firstModel != null)
                {
                    // Markers show the first and last captions, with the unit appended unless
                    // _hideUnitsAtMarkers is set.
                    RangeStartMarker = _hideUnitsAtMarkers ? firstModel.Caption : firstModel.Caption + UnitOfMeasurement;

                    // Preselect first value if no value is selected
                    if (string.IsNullOrEmpty(Value) || !_itemsSource.OfType<BottomSheetBaseModel>().Any(x => string.Equals(x.Caption, Value)))
                        Value = firstModel.Caption;
                }

                var lastModel = _itemsSource.OfType<BottomSheetBaseModel>().LastOrDefault();
                if (lastModel != null)
                    RangeEndMarker = _hideUnitsAtMarkers ? lastModel.Caption : lastModel.Caption + UnitOfMeasurement;
            }
        }

        /// <summary>
        /// Determines whether this instance is valid unit
        /// </summary>
        /// <returns><c>true</c> if this instance is valid unit; otherwise, <c>false</c>.</returns>
        bool IsValidUnit(object arg)
        {
            decimal parsed;
            var isParsed = decimal.TryParse(Value, out parsed);

            // Same lookup as OnDoneTapped; a result of -1 disables Done and turns the text to the
            // alert color through ValidationColor.
            var selectedIndex = _itemsSource.OfType<BottomSheetBaseModel>().Select((model, index) => new { index, model })
                .Where(w => w.model.Caption.Equals(Value) || (isParsed && CaptionEqualsNumber(w.model.Caption, parsed)))
                .Select(s => s.index).DefaultIfEmpty(-1).FirstOrDefault();

            var isValidUnit = selectedIndex > -1;
            ValidationColor = isValidUnit ? Helper.Helper.GetTextColor("Gray3") : Helper.Helper.GetTextColor("RedAlert");
            return isValidUnit;
        }

        /// <summary>
        /// Handles slider value change
        /// </summary>
        /// <param name="obj">Object.</param>
        void SliderValueChanged(object obj)
        {
            // While typing, EntryTextChanged moves the slider; without this check the resulting
            // slider event would overwrite the partial text, e.g. typing "1" would make Value jump
            // to "10".
            if (!_isEntryFocused && _itemsSource != null && _itemsSource.Count > 0)
            {
                // SliderSelectedValue is used directly as an index into ItemsSource; an item that
                // is not a BottomSheetBaseModel leaves Value unchanged.
                if (_itemsSource[SliderSelectedValue] is BottomSheetBaseModel selectedValue)
                {
                    Value = selectedValue.Caption;
                }
            }
        }


        /// <summary>
        /// Handles entry text change
        /// </summary>
        /// <param name="text">Text.</param>
        void EntryTextChanged(string text)
        {
            if (!string.IsNullOrEmpty(text) && _itemsSource != null)
            {
                var isParsed = decimal.TryParse(text, out decimal parsed);

                // Unlike the Done check this is a prefix match, so partial input still moves the
                // slider: with captions "5", "10", "15", typing "1" selects index 1 ("10"), while
                // "7" matches nothing and falls back to index 0.
                var selectedIndex = _itemsSource.OfType<BottomSheetBaseModel>().Select((model, index) => new { index, model })
                                                .Where(w => w.model.Caption.StartsWith(text) || (isParsed && CaptionEqualsNumber(w.model.Caption, parsed)))
                                                .Select(s => s.index).DefaultIfEmpty(-1).FirstOrDefault();

                SliderSelectedValue = selectedIndex >= 0 ? selectedIndex : 0;
                // Called for its side effect: IsValidUnit recolors the entry, and the returned
                // value is discarded.
                DoneCommand?.CanExecute(null);
            }
        }

        /// <summary>
        /// Handles entry focus change
        /// </summary>
        /// <param name="isFocused">If set to <c>true</c> is focused.</param>
        void EntryFocusChanged(bool isFocused)
        {
            _isEntryFocused = isFocused;

            // Runs both on gaining and on losing focus, so a typed value is snapped to an allowed
            // caption when the user leaves the entry.
            if (_shouldRoundOffToNextPossible)
                Value = RoundOffNumbers(Value);
        }

        /// <summary>
        /// Helps to round off the value input by user to the closer possibilities for the given range of options
        /// Example:
        ///     Possibilities: 1, 2, 3, 4
        ///     Options - 0, 5 and 6
        ///     0 - 1
        ///     5 - 4
        ///     6 - 4
        /// </summary>
        /// <returns>The numbers.</returns>
        /// <param name="value">Value.</param>
        string RoundOffNumbers(string value)
        {
            // The neighbor search below works by position, so it relies on the captions being
            // numeric and in ascending order.
            var selections = _itemsSource.OfType<BottomSheetBaseModel>().ToList();

            var possibilities = selections.Select((s, i) => new { index = i, value = Convert.ToDecimal(s.Caption) }).ToList();

            if (!decimal.TryParse(value, out decimal val))
                return value;

            // The lower neighbor is the last value strictly below val; the upper neighbor is the
            // first value at or above val.
            var possibilityFirstPart = possibilities.Where(w => w.value < val).LastOrDefault();
            var possibilitySecondPart = possibilities.Where(w => w.value >= val).FirstOrDefault();

            // Below the whole range only an upper neighbor exists, and above it only a lower one,
            // so the value clamps to the nearest end, e.g. 0 gives the first caption.
            if (possibilityFirstPart == null && possibilitySecondPart != null)
                return selections[possibilitySecondPart.index].Caption;

            if (possibilitySecondPart == null && possibilityFirstPart != null)
                return selections[possibilityFirstPart.index].Caption;

            if (possibilityFirstPart == null && possibilitySecondPart == null)
                return selections[0].Caption;

            // The midpoint decides, with ties going up: for neighbors 10 and 20 the limit is 15,
            // so 15 gives "20" and 14.9 gives "10". An exact match has the upper neighbor equal to
            // val and so returns itself.
            var separationLimit = (possibilityFirstPart.value + possibilitySecondPart.value) / 2;

            return val >= separationLimit ? selections[possibilitySecondPart.index].Caption : selections[possibilityFirstPart.index].Caption;
        }

        #endregion
    }
}
