/*
 * Builds a minute-and-second picker view-model from the constructor arguments and hands it to the
 * bottom sheet; the markup binds the picker's columns and two-way selected indexes to that
 * view-model.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
	public partial class MinuteSecondPickerPresenter : ContentView, IBottomSheetControl
	{
        public MinuteSecondPickerPresenter(string title, TimeSpan time, TimeSpan? durationRangeStart = null, TimeSpan? durationRangeEnd = null, string doneButtonTitle = null)
		{
			InitializeComponent();
            // Anything that replaces BindingContext later also changes what ViewModel returns.
            BindingContext = new MinuteSecondPickerPresenterViewModel(title, time, durationRangeStart, durationRangeEnd, doneButtonTitle);
        }
        /// <summary>
        /// The cast throws InvalidCastException if BindingContext no longer holds a
        /// BottomSheetControlViewModel.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;

	}
}
