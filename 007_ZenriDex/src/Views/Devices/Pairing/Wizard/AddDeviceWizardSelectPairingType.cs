/*
 * First step of the pairing wizard, hosting AddDeviceWizardSelectPairingTypeViewModel: the pairing
 * categories grouped by manufacturer or by device type, a search field the toolbar shows or hides,
 * and the gateway's pairing hint, which opens the pairing progress.
 */
using System;
using System.Collections.Generic;
using ZenriDex.ViewModels.Devices.Pairing.UIModels;
using ZenriDex.ViewModels.Devices.Pairing.Wizard;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices.Pairing.Wizard
{
    public class AddDeviceWizardSelectPairingType : ContentPage
    {
        private readonly AddDeviceWizardSelectPairingTypeViewModel viewModel;

        public AddDeviceWizardSelectPairingType()
        {
            var searchEntry = new Entry { Placeholder = Helper.Helper.GetLocalizedString("search_device") };
            // The entry is created before the view model because the view model takes it in its
            // constructor.
            viewModel = new AddDeviceWizardSelectPairingTypeViewModel(searchEntry);
            BindingContext = viewModel;
            Title = Helper.Helper.GetLocalizedString("add_device_home_page_title");

            var searchItem = new ToolbarItem { IconImageSource = Helper.Helper.GetSvgImageSource("search.svg") };
            // Bound by name through the page's binding context, so the toolbar item runs the view
            // model's toggle command.
            searchItem.SetBinding(MenuItem.CommandProperty, nameof(viewModel.ToggleSearchBarVisibilityCommand));
            ToolbarItems.Add(searchItem);

            searchEntry.SetBinding(IsVisibleProperty, nameof(viewModel.IsSearchVisible));
            // Each text change is forwarded to the command, with null turned into an empty string
            // so the command never gets null.
            searchEntry.TextChanged += (s, e) => viewModel.SearchTextChangedCommand.Execute(e.NewTextValue ?? string.Empty);

            // Index 0 groups by manufacturer, 1 by device type (the view model's order).
            var groupBy = new Picker { ItemsSource = new List<string> { Helper.Helper.GetLocalizedString("pairing_group_by_manufacturer", "Manufacturer"), Helper.Helper.GetLocalizedString("pairing_group_by_device_type", "Device type") } };
            // Two-way: picking an entry writes SelectedGroupByIndex, and setting that index in the
            // view model selects the matching picker entry.
            groupBy.SetBinding(Picker.SelectedIndexProperty, nameof(viewModel.SelectedGroupByIndex), BindingMode.TwoWay);

            var hint = new Label { Margin = new Thickness(16, 8) };
            hint.SetBinding(Label.TextProperty, nameof(viewModel.GatewayPairingStatusText));
            hint.SetBinding(IsVisibleProperty, nameof(viewModel.IsPairingActiveHintVisible));
            // The command is assigned, not bound, so the tap runs the instance that existed at
            // construction.
            hint.GestureRecognizers.Add(new TapGestureRecognizer { Command = viewModel.NavigateToPairingProgressCommand });

            var empty = new Label { Text = Helper.Helper.GetLocalizedString("no_data_found", "-"), HorizontalOptions = LayoutOptions.Center };
            // The text is fixed, with "-" as the fallback; only visibility follows
            // MessageVisibility.
            empty.SetBinding(IsVisibleProperty, nameof(viewModel.MessageVisibility));

            var list = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    var cell = new TextCell();
                    cell.SetBinding(TextCell.TextProperty, nameof(DevicePairingCategory.CategoryName));
                    // Each row binds to its own DevicePairingCategory's command. Selecting a
                    // category is therefore handled by that item, not by an ItemTapped handler
                    // here.
                    cell.SetBinding(TextCell.CommandProperty, nameof(DevicePairingCategory.CategorySelectedCommand));
                    return cell;
                })
            };
            list.SetBinding(ItemsView<Cell>.ItemsSourceProperty, nameof(viewModel.CategoriesList));
            // Only clears the highlight; the row's own command does the navigation.
            list.ItemTapped += (s, e) => list.SelectedItem = null;

            // Top to bottom: search field, grouping picker, pairing hint, empty message, then the
            // list.
            Content = new StackLayout { Children = { searchEntry, groupBy, hint, empty, list } };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Not awaited. Each appearance and disappearance activates and deactivates the view
            // model.
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
