/*
 * Exposes a bottom sheet's view model; the lifecycle variant also receives the popup page and
 * event arguments when it appears and disappears.
 */
namespace ZenriDex.Controls.BottomSheetControl
{
    using Xamarin.Forms;
    using System;

    public interface IBottomSheetControl
    {
        BottomSheetControlViewModel ViewModel { get; }
    }

    public interface IBottomSheetControlPageLifeCycle : IBottomSheetControl
    {
        void PopupPageOnAppearing(Page page, EventArgs eventArgs);

        void PopupPageOnDisappearing(Page page, EventArgs eventArgs);
    }
}
