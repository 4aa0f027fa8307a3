/*
 * Builds a dimming slider whose start value is the "0000" entry of the given incap, or 0 when
 * absent, and binds it to a model holding the endpoint, "0008" and the listener. Slider moves and
 * touch releases are forwarded to that model.
 */
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.SliderControl
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DimSliderControl : StackLayout
	{
		DimSliderControlModel dimSliderModel;

		public DimSliderControl(string endpoint, Incap incap, ISliderControlStateChangedListener sliderControlStateChangedListener)
		{
			InitializeComponent();


			double dimValue = 0;
			if (incap.ContainsKey("0000"))
			{
				dimValue = Convert.ToDouble(incap["0000"]);
			}
			dimSliderModel = new DimSliderControlModel(dimValue, endpoint, "0008", sliderControlStateChangedListener);
			BindingContext = dimSliderModel;
		}

		void SliderValueChanged(object sender, ValueChangedEventArgs e)
		{
			// Passes the slider's current Value rather than the event arguments.
			dimSliderModel.SliderValueChanged(slider.Value);
		}

		void Handle_TouchUp(object sender, EventArgs e)
		{
			dimSliderModel.SliderReleased();
		}
	}
}
