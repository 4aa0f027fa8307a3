using System;
using System.Windows.Input;
using ZenriDex.ViewModels;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl
{
    // Base view model of every bottom sheet content: the title, the cancel button and the done
    // button of BottomSheetControl bind to it. SelectedAction closes the sheet and hands the chosen
    // value to the caller of DisplayBottomSheet; cancel hands back null.
    public class BottomSheetControlViewModel : ViewModelBaseFody
    {
        public BottomSheetControlViewModel(string title, bool isDoneVisible, bool isCancelVisible, bool colorFrameVisible = false, string currentTemplateColor = null, string doneButtonTitle = null)
        {
            Title = title;
            DoneVisibility = isDoneVisible;
            IsCancelVisible = isCancelVisible;
            ColorFrameVisible = colorFrameVisible;
            if (currentTemplateColor != null)
            {
                CurrentTemplateColor = Color.FromHex(currentTemplateColor);
            }
            DoneTitle = doneButtonTitle ?? Helper.Helper.GetLocalizedString("done");
            IsDoneEnabled = true;
            CancelCommand = new Command(() => SelectedAction?.Invoke(null));
        }

        public Action<object> SelectedAction { get; set; }

        public string Title { get; set; }
        public bool DoneVisibility { get; set; }
        public bool IsCancelVisible { get; set; }
        public bool ColorFrameVisible { get; set; }
        public Color CurrentTemplateColor { get; set; }
        public string DoneTitle { get; set; }
        public bool IsDoneEnabled { get; set; }

        public ICommand DoneCommand { get; set; }
        public ICommand CancelCommand { get; set; }
    }
}
