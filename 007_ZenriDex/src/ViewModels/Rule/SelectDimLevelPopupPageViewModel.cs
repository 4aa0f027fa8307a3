/*
 * Backs a popup for picking a dim level. The slider value equals the percentage times 2.55. The
 * constructor seeds both the slider value and the text from a percent string. SliderValueChanged
 * turns a slider value back into localized percent text. OK closes the popup and raises
 * EventDimLevelSelected with that text, while Cancel only closes the popup.
 */
using ZenriDex.Helper;
using Rg.Plugins.Popup.Services;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule
{
    public class SelectDimLevelPopupPageViewModel : ViewModelBase
    {
        private string dimLevelText;
        private double sliderValue;
        private string sliderValueInPercent;

        public ICommand OKCommand { get; }
        public ICommand CancelCommand { get; }

        public SelectDimLevelPopupPageViewModel(string dalrofenId, string SelectDimLevel)
        {
            DimLevelText = Helper.Helper.GetLocalizedStringForDalrofenId(dalrofenId, "dim_level");
            OKCommand = new Command(OnOKButtonClicked);
            CancelCommand = new Command(OnCancelButtonClicked);

            if (!string.IsNullOrEmpty(SelectDimLevel))
            {
                double dimLevel;
                SliderValueInPercent = SelectDimLevel;
                // Keeps the text before the first '%' and parses it with the current culture, so
                // "50%" becomes 50 and the slider value becomes 127.5.
                dimLevel = Convert.ToDouble(SelectDimLevel.Split('%')[0]);
                SliderValue = dimLevel * 2.55;
            }
            else
            {
                // With no input the text shows "0%" and the slider value stays at its default of
                // 0.
                SliderValueInPercent = "0%";
            }
        }

        public string DimLevelText
        {
            get => dimLevelText;
            set => SetProperty(ref dimLevelText, value);
        }

        public double SliderValue
        {
            get => sliderValue;
            set => SetProperty(ref sliderValue, value);
        }

        public string SliderValueInPercent
        {
            get => sliderValueInPercent;
            set => SetProperty(ref sliderValueInPercent, value);
        }

        public void SliderValueChanged(double sliderValue)
        {
            double percent;
            // Reverses the constructor's scaling, so 127.5 gives 50, which formats as "50"
            // followed by the localized percent string.
            percent = sliderValue / 2.55;

            SliderValueInPercent = $"{percent:0}" + Helper.Helper.GetLocalizedString("percent");
        }

        private void OnOKButtonClicked(object obj)
        {
            PopupNavigation.PopAsync();
            // The listener receives the displayed percent text, not the numeric slider value.
            EventDimLevelSelected(SliderValueInPercent);
        }

        public event EventHandler EventDimLevelSelected;
        public delegate void EventHandler(string selectedDimLevel);

        private void OnCancelButtonClicked()
        {
            PopupNavigation.PopAsync();
        }
    }
}
