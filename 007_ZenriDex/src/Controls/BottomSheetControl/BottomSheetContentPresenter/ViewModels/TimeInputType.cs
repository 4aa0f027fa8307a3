/*
 * Byte-backed choices for entering a duration or a 12- or 24-hour time.
 */
namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    public enum TimeInputType : byte
    {
        Duration,
        Time12Hours,
        Time24Hours
    }
}
