/*
 * Builds a bottom-sheet slider view from its XAML layout and hands every constructor argument
 * unchanged to a new ValueSliderPresenterViewModel, which it exposes through ViewModel.
 */
using System.Collections;
using Xamarin.Forms;
using Xamarin.Forms.BehaviorsPack;
using Xamarin.Forms.Xaml;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValueSliderPresenter : ContentView, IBottomSheetControl
    {
        private ValueSliderPresenter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() loads the XAML layout before the view model is created.
        /// </summary>
        public ValueSliderPresenter(string title, IList itemsSource, string currentValue, string unit, bool shouldRoundOffToNextPossible = false, string doneButtonTitle = null, bool hideUnitAtMarkers = false) :
            this()
        {
            ViewModel = new ValueSliderPresenterViewModel(title, itemsSource, currentValue, unit, shouldRoundOffToNextPossible, doneButtonTitle, hideUnitAtMarkers);
        }

        /// <summary>
        /// Get-only, so it is assigned once, in the public constructor.
        /// </summary>
        public BottomSheetControlViewModel ViewModel { get; }
    }
}
