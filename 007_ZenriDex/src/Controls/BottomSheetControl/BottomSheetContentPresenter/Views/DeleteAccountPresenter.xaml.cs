using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    /// <summary>
    /// Provides a delete account bottom sheet presenter.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeleteAccountPresenter : ContentView, IBottomSheetControl
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="DeleteAccountPresenter"/> class.
        /// </summary>
        /// <param name="title">Title of the bottom sheet.</param>
        /// <param name="isDoneVisible">Value which determines if the done button should be visible.</param>
        /// <param name="isCancelVisible">Value which determines if the cancel button should be visible.</param>
        /// <param name="email">The users email.</param>
        public DeleteAccountPresenter(
            string title,
            bool isDoneVisible,
            bool isCancelVisible,
            string email = null
        )
        {
            this.InitializeComponent();

            // Creates a new instance of the view model.
            var viewModel = new DeleteAccountPresenterViewModel(
                title,
                isDoneVisible,
                isCancelVisible,
                email
            );

            // Initializes the commands.
            viewModel.OnEntryFocussed = new Command<Entry>(this.EntryFocussed);
            viewModel.ClearEntryCommand = new Command<Entry>(this.ClearEntry);

            // Sets the viewmodel as the binding context.
            this.BindingContext = viewModel;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the view model of the bottom sheet.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)this.BindingContext;

        #endregion

        #region Methods

        private void EntryFocussed(object entry)
        {
            Device.BeginInvokeOnMainThread(() => this.scrollView.ScrollToAsync(this.deleteButton, ScrollToPosition.End, true));
        }

        private void ClearEntry(Entry emailEntry)
        {
            this.customEntryView.CustomText = string.Empty;
            emailEntry.Focus();
        }

        #endregion
    }
}
