/*
 * The "what's new" slides (WhatsNewPageViewModel); isModal tells the view model how to close.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WhatsNewPage : ContentPage
    {
        public WhatsNewPage(bool isModal)
        {
            InitializeComponent();
            BindingContext = new WhatsNewPageViewModel(isModal);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((WhatsNewPageViewModel)BindingContext).OnViewModelActive(this, EventArgs.Empty);
        }
    }
}
