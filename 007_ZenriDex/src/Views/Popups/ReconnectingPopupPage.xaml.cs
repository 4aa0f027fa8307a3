/*
 * Builds the popup's controls, gives each instance its own new view model for the XAML bindings,
 * and keeps the back button from dismissing it.
 */
using System.ComponentModel;

using ZenriDex.ViewModels.Popups;

using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Animations;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System.Runtime.CompilerServices;
namespace ZenriDex.Views.Popups
{
    public partial class ReconnectingPopupPage : PopupPage, INotifyPropertyChanged
    {
        public ReconnectingPopupPage()
        {
            InitializeComponent();
            BindingContext = new ReconnectingPopupPageViewModel();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the popup stays open.
            return true;
        }
    }
}
