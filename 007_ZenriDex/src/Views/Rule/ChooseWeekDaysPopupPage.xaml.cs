/*
 * Popup page that passes its appear and disappear events on to its
 * ChooseWeekDaysPopupPageViewModel binding context.
 */
using ZenriDex.ViewModels.Rule;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Rule {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseWeekDaysPopupPage : PopupPage {

        public ChooseWeekDaysPopupPage() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The binding context must already be a ChooseWeekDaysPopupPageViewModel here, or the cast
        /// throws.
        /// </summary>
        protected override void OnAppearing() {
            base.OnAppearing();

            ((ChooseWeekDaysPopupPageViewModel)this.BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pairs with OnAppearing so the view model also learns when the popup closes.
        /// </summary>
        protected override void OnDisappearing() {
            base.OnDisappearing();

            ((ChooseWeekDaysPopupPageViewModel)this.BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
