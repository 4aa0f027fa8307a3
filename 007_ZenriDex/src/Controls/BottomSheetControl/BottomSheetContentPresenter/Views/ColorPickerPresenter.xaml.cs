/*
 * Presents a color picker inside a bottom sheet. The constructor builds a
 * ColorPickerPresenterViewModel from its arguments and sets it as the binding context. The popup
 * page's appearing and disappearing events are passed on to that view model. A static list of six
 * named colors is also exposed.
 */
using System;
using System.Collections.Generic;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.Models.PredefinedTemplateModel;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Page = Xamarin.Forms.Page;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorPickerPresenter : ContentView, IBottomSheetControlPageLifeCycle, IBottomSheetControl
    {
        /// <summary>
        /// Static, so one list is shared by every instance; each entry pairs a color with a name
        /// key.
        /// </summary>
        public static List<PredefinedTunnableModel> PredefinedColorList = new List<PredefinedTunnableModel>
        {
            new PredefinedTunnableModel
            {
                ColorValue = Color.FromHex("#FFF5D7"),
                ColorName = "WARM_WHITE"
            },
            new PredefinedTunnableModel
            {
                ColorValue = Color.FromHex("#EBF7FF"),
                ColorName = "COLD_WHITE"
            },
            new PredefinedTunnableModel
            {
                ColorValue = Color.FromHex("#0000FF"),
                ColorName = "BLUE"
            },
            new PredefinedTunnableModel
            {
                ColorValue = Color.FromHex("#FF0000"),
                ColorName = "RED"
            },
            new PredefinedTunnableModel
            {
                ColorValue = Color.FromHex("#FFFF00"),
                ColorName = "YELLOW"
            },
            new PredefinedTunnableModel
            {
                ColorValue = Color.FromHex("#00FF00"),
                ColorName = "GREEN"
            }
        };

        public ColorPickerPresenter(string title,
            bool isDoneVisible,
            string deviceId,
            string endpoint,
            bool isSelectedColorPreviewPresent = true,
            List<PredefinedTunnableModel> predefinedTunnableModels = null,
            Color? initColor = null,
            string doneButtonTitle = null)
        {
            // Runs before BindingContext is assigned, so the XAML elements exist when the view
            // model's bindings are applied.
            InitializeComponent();

            // All constructor arguments, including the optional ones and any nulls, go to the view
            // model unchanged.
            BindingContext = new ColorPickerPresenterViewModel(title,
                isDoneVisible,
                deviceId,
                endpoint,
                isSelectedColorPreviewPresent,
                predefinedTunnableModels,
                initColor,
                doneButtonTitle);
        }

        /// <summary>
        /// The cast throws InvalidCastException if BindingContext is ever replaced with an object
        /// that is not a BottomSheetControlViewModel.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel) BindingContext;

        /// <summary>
        /// Explicit interface implementation, so it can only be reached through an
        /// IBottomSheetControlPageLifeCycle reference.
        /// </summary>
        void IBottomSheetControlPageLifeCycle.PopupPageOnAppearing(Page page, EventArgs eventArgs)
        {
            ((ColorPickerPresenterViewModel) BindingContext).OnViewModelActive(page, eventArgs);
        }

        /// <summary>
        /// Mirrors the appearing handler, sending the same page and event arguments to the inactive
        /// callback.
        /// </summary>
        void IBottomSheetControlPageLifeCycle.PopupPageOnDisappearing(Page page, EventArgs eventArgs)
        {
            ((ColorPickerPresenterViewModel) BindingContext).OnViewModelInactive(page, eventArgs);
        }
    }
}
