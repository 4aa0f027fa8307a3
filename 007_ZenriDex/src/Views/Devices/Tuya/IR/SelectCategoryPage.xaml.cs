/*
 * The first step of adding a remote to an IR hub: the categories of remotes the hub knows (TV, air conditioner, fan).
 * Tapping one opens the instructions to learn a key of that remote.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Devices.Tuya.IR;

namespace ZenriDex.Views.Devices.Tuya.IR
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectCategoryPage : ContentPage
    {
        /// <summary>
        /// The hub's category ids; the air conditioner's is the one its remote sends keys with.
        /// </summary>
        public const string TVCategory = "1", AirConditionerCategory = "2", FanCategory = "3";

        public SelectCategoryPage(string deviceId, string endpoint)
        {
            InitializeComponent();
            listView.ItemsSource = new List<CategoryViewModel>
            {
                new CategoryViewModel { Id = AirConditionerCategory, Name = Helper.Helper.GetLocalizedString("ir_category_ac") },
                new CategoryViewModel { Id = TVCategory, Name = Helper.Helper.GetLocalizedString("ir_category_tv") },
                new CategoryViewModel { Id = FanCategory, Name = Helper.Helper.GetLocalizedString("ir_category_fan") }
            };
            listView.ItemSelected += (sender, e) =>
            {
                if (e.SelectedItem is CategoryViewModel category)
                {
                    listView.SelectedItem = null;
                    Navigation.PushAsync(new InstructionsPage(deviceId, endpoint, category.Id));
                }
            };
        }
    }
}
