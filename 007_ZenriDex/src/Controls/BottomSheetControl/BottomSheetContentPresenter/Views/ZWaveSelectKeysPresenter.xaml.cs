/*
 * Code-behind for the key-selection bottom sheet: the constructor gives it a view model built from
 * localized title and save texts plus the incoming broadcast, and the XAML switches and notice
 * bind to that view model; when the sheet disappears, the shared modal flag is cleared.
 */
using System;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZWaveSelectKeysPresenter : ContentView, IBottomSheetControlPageLifeCycle, IBottomSheetControl
    {
        public ZWaveSelectKeysPresenter(ZWaveRKBroadcast zwaveBroadcast)
        {
            InitializeComponent();
            // The view model becomes the binding source for every switch and notice label in the
            // XAML.
            BindingContext = new ZWaveSelectKeysPresenterViewModel(Helper.Helper.GetLocalizedString("zwave_request_keys"), zwaveBroadcast, Helper.Helper.GetLocalizedString("save"));
        }

        /// <summary>
        /// This cast throws if BindingContext is later replaced by an object that is not a
        /// BottomSheetControlViewModel.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;

        public void PopupPageOnAppearing(Page page, EventArgs eventArgs)
        {
        }

        public void PopupPageOnDisappearing(Page page, EventArgs eventArgs)
        {
            // The flag is cleared under the shared lock that the ViewModelBase members share, so
            // another modal can then open.
            lock (ViewModelBase.modalLockObject)
            {
                ViewModelBase.modalOpened = false;
            }
        }
    }
}
