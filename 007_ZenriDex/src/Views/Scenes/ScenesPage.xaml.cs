using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Data.Rules;

namespace ZenriDex.Views.Scenes
{
    // The scenes tab of the home screen: the gateway's scenes; a tap opens one in the scene wizard
    // (run, edit, remove), the toolbar item creates a new one.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScenesPage : ContentPage
    {
        public ScenesPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            var scenes = await DependencyService.Get<IRuleService>().GetScenesReadOnly();
            listView.ItemsSource = scenes?.OrderBy(s => s.name)
                .Select(s => new SceneRow { Id = s.id, Name = s.name, Icon = Helper.Helper.GetSvgImageSource(s.iconId + ".svg") }).ToList();
        }

        private void OnAdd(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ScenesWizardPage());
        }

        private void OnSceneTapped(object sender, ItemTappedEventArgs e)
        {
            listView.SelectedItem = null;
            Navigation.PushAsync(new ScenesWizardPage(((SceneRow)e.Item).Id));
        }

        private class SceneRow
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public ImageSource Icon { get; set; }
        }
    }
}
