/*
 * Builds the numeric-entry layout for a bottom sheet, then creates a view model from the caller's
 * title, limits, current value, precision, unit, error text and options, and exposes it as
 * ViewModel.
 */
namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    public partial class NumberEntryPresenter : IBottomSheetControl
    {
        /// <summary>
        /// Private, so every instance goes through the public constructor and always gets a view
        /// model.
        /// </summary>
        private NumberEntryPresenter()
        {
            InitializeComponent();
        }

        public NumberEntryPresenter(
            string title,
            double minValue,
            double maxValue,
            double currentValue,
            int decimalPrecision,
            string unit,
            string errorText,
            bool shouldRoundOffToNextPossible = false,
            string doneButtonTitle = null,
            bool showSlider = false) : this()
        {
            // Arguments are passed on unchanged and in the same order.
            ViewModel = new Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.NumberEntryPresenterViewModel(
                title,
                minValue,
                maxValue,
                currentValue,
                decimalPrecision,
                unit,
                errorText,
                shouldRoundOffToNextPossible,
                doneButtonTitle,
                showSlider);
        }

        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        public BottomSheetControlViewModel ViewModel { get; }
    }
}
