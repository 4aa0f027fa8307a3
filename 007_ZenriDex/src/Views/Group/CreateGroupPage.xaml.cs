/*
 * Shows the group-creation page: it builds its view model from the page's Navigation object and
 * tells that view model when the page appears or disappears.
 */
namespace ZenriDex.Views.Group
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using ZenriDex.ViewModels.Group;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateGroupPage : ContentPage
    {
        public CreateGroupPage()
        {
            this.InitializeComponent();
            // The view model gets this page's Navigation object when it is built.
            this.BindingContext = new CreateGroupPageViewModel(Navigation);
        }

        /// <summary>
        /// Tells the view model it is active before the base handler runs.
        /// </summary>
        protected override void OnAppearing()
        {
            (this.BindingContext as CreateGroupPageViewModel).OnViewModelActiveAsync(this, EventArgs.Empty);
            base.OnAppearing();
        }

        /// <summary>
        /// Mirrors OnAppearing and marks the view model inactive each time the page disappears.
        /// </summary>
        protected override void OnDisappearing()
        {
            (this.BindingContext as CreateGroupPageViewModel).OnViewModelInactiveAsync(this, EventArgs.Empty);
            base.OnDisappearing();
        }
    }
}
