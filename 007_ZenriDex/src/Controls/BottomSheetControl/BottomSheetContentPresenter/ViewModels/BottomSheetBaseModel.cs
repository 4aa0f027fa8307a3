namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // The caption every bottom sheet item shows.
    public class BottomSheetBaseModel
    {
        public string Caption { get; set; }
    }
}
