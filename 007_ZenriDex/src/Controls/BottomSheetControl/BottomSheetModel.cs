using System.ComponentModel;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl
{
    // One item of a bottom sheet list (picker, toggle list); Tag carries the caller's own value.
    public class BottomSheetModel : BottomSheetBaseModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ImageSource Icon { get; set; }
        public bool SelectedIconVisibility { get; set; }
        public bool SeparatorVisibility { get; set; } = true;
        public object Tag { get; set; }
    }

    public class BottomSheetModel<T> : BottomSheetModel
    {
        public T Value { get; set; }
    }
}
