/*
 * Forwards each change of the XAML slider, which ranges from 0 to 255, to the popup's view model.
 */
using ZenriDex.ViewModels.Rule;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System.Net.Http;

namespace ZenriDex.Views.Rule
{
    public partial class SelectDimLevelPopupPage: PopupPage
    {
        public SelectDimLevelPopupPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The BindingContext must already be a SelectDimLevelPopupPageViewModel, or this cast
        /// throws.
        /// </summary>
        void SliderValueChanged(object sender, ValueChangedEventArgs e)
        {
            ((SelectDimLevelPopupPageViewModel)base.BindingContext).SliderValueChanged(this.slider.Value);
        }
    }
}
