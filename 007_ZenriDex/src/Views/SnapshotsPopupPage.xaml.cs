/*
 * Shows a rule's snapshot child documents in a list, building the view model from that list, the
 * rule id and this page's Navigation. Appearing and disappearing are forwarded to the view model's
 * active and inactive handlers.
 */
using System.Collections.Generic;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SnapshotsPopupPage : ContentPage
    {
        public SnapshotsPopupPage(List<ChildDocument> childDocuments, string ruleId)
        {
            InitializeComponent();

            BindingContext = new SnapshotsPopupPageViewModel(childDocuments, ruleId, Navigation);

            // Clearing the selection lets the same row be tapped again and leaves no highlighted
            // row.
            listViewSnaphots.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((SnapshotsPopupPageViewModel)BindingContext).OnViewModelActiveAsync(this, System.EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((SnapshotsPopupPageViewModel)BindingContext).OnViewModelInactiveAsync(this, System.EventArgs.Empty);
        }
    }
}
