/*
 * Wraps a calendar in a bottom-sheet panel; a view model built from the title and optional dates
 * becomes the binding context, giving the calendar its limits and receiving the picked date back.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CalendarPresenter : ContentView, IBottomSheetControl
	{
		public CalendarPresenter(string title, DateTime? currentDate = null, DateTime? minDate = null, DateTime? maxDate = null)
		{
			InitializeComponent();
			BindingContext = new CalendarPresenterViewModel(title, currentDate, minDate, maxDate);
		}

		/// <summary>
		/// This cast throws if BindingContext is later set to an object of another type.
		/// </summary>
		public BottomSheetControlViewModel ViewModel => (CalendarPresenterViewModel)BindingContext;
	}
}
