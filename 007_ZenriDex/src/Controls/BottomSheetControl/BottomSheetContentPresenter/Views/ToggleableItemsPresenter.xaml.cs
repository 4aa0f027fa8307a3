/*
 * Bottom sheet view that builds its own view model from a title and string items, then binds to
 * it.
 */
using System.Collections.Generic;

using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ToggleableItemsPresenter : ContentView, IBottomSheetControl
	{
		/// <summary>
		/// The cast throws if BindingContext is ever set to another type.
		/// </summary>
		public BottomSheetControlViewModel ViewModel => (ToggleableItemsPresenterViewModel)BindingContext;

		private ToggleableItemsPresenter() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chaining to this() loads the XAML before BindingContext is assigned.
		/// </summary>
		public ToggleableItemsPresenter(string title, IList<BottomSheetModel<string>> toggleableItems) : this()
		{
			ToggleableItemsPresenterViewModel viewModel = new ToggleableItemsPresenterViewModel(title, toggleableItems);

			BindingContext = viewModel;
		}
	}
}
