/*
 * Backs a dim slider: it holds the slider value, formats it as a whole-number percent for display,
 * and notifies a listener when the slider is released or the full-dim button is pressed. Moving
 * the slider only updates the percent text. The listener is notified only through SliderReleased
 * and the command, and it receives this model as both arguments.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.SliderControl
{
    public class DimSliderControlModel : ControlModelBase
    {
        private ISliderControlStateChangedListener sliderControlStateChangedListener;

        private double sliderValue;
        private string sliderValueInPercent;
        private ICommand dimActionCommand;


        public DimSliderControlModel(double startingValue, string endpoint,  
            string clusterId, ISliderControlStateChangedListener sliderControlStateChangedListener)
            :base(clusterId, endpoint)
        {
            // SliderValueInPercent is not set here, so it stays null until SliderValueChanged is
            // first called.
            SliderValue = startingValue;
            this.sliderControlStateChangedListener = sliderControlStateChangedListener;

            dimActionCommand = new Command(OnDimButtonClicked);
        }

         /// <summary>
        /// Defines the %
        /// </summary>
        public double SliderValue
        {
            get { return sliderValue; }
            set { SetProperty(ref sliderValue, value); }
        }

        /// <summary>
        /// SliderValue parsed to percent
        /// </summary>
        public string SliderValueInPercent
        {
            get { return sliderValueInPercent; }
            set { SetProperty(ref sliderValueInPercent, value); }
        }

        public ICommand DimActionCommand
        {
            get { return dimActionCommand; }
        }


        /// <summary>
        /// Uses only its argument and never writes SliderValue, so the displayed percent and
        /// SliderValue can differ.
        /// </summary>
        public void SliderValueChanged(double sliderValue)
        {
            // A raw value of 255 gives 100, and 128 gives about 50.2, which the format rounds to
            // "50%".
            double sliderPercent = sliderValue / 2.55;
            SliderValueInPercent = String.Format("{0:0}", sliderPercent) + "%";
        }

        public void SliderReleased()
        {
            // The listener reads whatever SliderValue currently holds.
            sliderControlStateChangedListener.OnSliderValueChanged(this, this);
        }

        private void OnDimButtonClicked(object obj)
        {
            sliderControlStateChangedListener.OnHundredPercentDimButtonClicked(this, this);
        }
    }
}
