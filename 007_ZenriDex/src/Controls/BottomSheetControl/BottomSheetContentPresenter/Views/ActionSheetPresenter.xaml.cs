/*
 * Shows a bottom sheet's list of actions: the constructor builds the XAML layout, then sets a view
 * model made from the title, button flags and items as its binding context. The item rows, colours
 * and tap command all bind to that view model.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionSheetPresenter : ContentView, IBottomSheetControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetPresenter"/> class.
        /// </summary>
        /// <param name="title">Title of bottom sheet.</param>
        /// <param name="isDoneVisible">If set to <c>true</c> is done button visible.</param>
        /// <param name="isCancelVisible">If set to <c>true</c> is cancel button visible.</param>
        /// <param name="listItems">Action sheet items.</param>
        public ActionSheetPresenter(string title, bool isDoneVisible, bool isCancelVisible, ObservableCollection<BottomSheetModel> listItems)
        {
            // Builds the XAML layout first, so the bindings find the context assigned next.
            InitializeComponent();
            // The ViewModel property casts this context; any other type would throw
            // InvalidCastException.
            BindingContext = new ActionSheetPresenterViewModel(title, isDoneVisible, isCancelVisible, listItems);
        }

        /// <summary>
        /// View model from binding context.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;
    }
}
