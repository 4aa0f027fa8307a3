/*
 * Hosts the ZigBee settings screen: it builds its view model with the page's navigation and tells
 * the model when the page becomes active or inactive.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.Controls;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Gateways;

namespace ZenriDex.Views.Gateways {
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class ZigBeeSettingsPage : ContentPage {

    #region Constructors

    public ZigBeeSettingsPage() {
      InitializeComponent();

      // The view model gets this page's Navigation, which lets it move between pages.
      this.BindingContext = new ZigBeeSettingsPageViewModel(Navigation);
    }

    #endregion


    #region Methods

    /// <summary>
    /// The cast expects BindingContext to still be the view model set in the constructor.
    /// </summary>
    protected override void OnAppearing() {
      base.OnAppearing();
      ((ZigBeeSettingsPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
    }

    protected override void OnDisappearing() {
      base.OnDisappearing();
      ((ZigBeeSettingsPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
    }

    #endregion
  }
}
