/*
 * Builds a bottom sheet body holding one text entry. The constructor creates the view model from
 * the given texts, caps the entry's length and picks its keyboard. The popup page's appearing and
 * disappearing events are then passed on to that view model.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.Data.Configuration;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryPresenter : ContentView, IBottomSheetControlPageLifeCycle, IBottomSheetControl
    {
        public EntryPresenter(string title, string name, int maxLength = 0, string doneButtonTitle = null, string cancelButtonTitle = null, string placeholder = null, string caption = null, Keyboard keyboard = null)
        {
            InitializeComponent();

            BindingContext = new EntryPresenterViewModel(title, name, doneButtonTitle, cancelButtonTitle, placeholder, caption);

            // A maxLength of 0 means none was given, so the limit comes from the configured
            // rule-name character limit instead; for example, maxLength 40 gives "40".
            string maxLengthString = maxLength == 0 ? DependencyService
                            .Get<IConfigurationService>()
                            .GetApplicationConfigurationValue("rule_name_character_limit") : maxLength.ToString();

            // If the configured value is null or empty, MaxLength keeps the entry's default.
            // Otherwise the text is parsed as a short, so it must be a whole number within that
            // range.
            if (!string.IsNullOrEmpty(maxLengthString))
            {
                entry.MaxLength = short.Parse(maxLengthString);
            }

            entry.Keyboard = keyboard ?? Xamarin.Forms.Keyboard.Default;
        }

        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;

        public void PopupPageOnAppearing(Page page, EventArgs eventArgs)
        {
            ((EntryPresenterViewModel)BindingContext).OnViewModelActive(page, eventArgs);
        }

        public void PopupPageOnDisappearing(Page page, EventArgs eventArgs)
        {
            ((EntryPresenterViewModel)BindingContext).OnViewModelInactive(page, eventArgs);
        }
    }
}
