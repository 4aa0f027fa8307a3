/*
 * Shows a popup page for choosing among the given smart modes by wrapping the list in a view model
 * that serves as the page's binding context.
 */
using System.Collections.Generic;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Rule;

namespace ZenriDex.Views.Rule
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseSmartModePopupPage : PopupPage
    {
        public ChooseSmartModePopupPage(IList<string> smartModes)
        {
            InitializeComponent();
            // Bindings declared in the XAML resolve against this view model, which is created
            // fresh for each popup.
            BindingContext = new ChooseSmartModePopupPageViewModel(smartModes);
        }
    }
}
