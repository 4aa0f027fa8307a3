/*
 * Code-behind for the bottom-sheet warning panel. It builds a view model from all the display
 * arguments and makes it the binding context that the XAML reads its texts, list and button
 * settings from.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MessageAcceptPresenter : ContentView, IBottomSheetControl
	{
		public MessageAcceptPresenter(string bottomsheetTitle, string top, string[] keysForMiddleText, string botText, ImageSource icon, string buttonTitle, MessageControl.MessageType messageType, MessageControl.MessageLevelEnum messageLevel, Color buttonColor)
		{
			InitializeComponent();
            var viewModel = new MessageAcceptPresenterViewModel(bottomsheetTitle, top, keysForMiddleText, botText, icon, buttonTitle, messageType, messageLevel, buttonColor);
            BindingContext = viewModel;
		}
        /// <summary>
        /// Casts the current binding context, so it throws if that context is not a
        /// BottomSheetControlViewModel.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;
    }
}
