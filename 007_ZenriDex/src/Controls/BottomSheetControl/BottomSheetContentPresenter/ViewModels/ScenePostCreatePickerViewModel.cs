/*
 * Favourites are kept by the configuration service per selected gateway; the constructor reads
 * them once to set IsSceneFavorite, and OnFavorite rewrites the list and then flips the flag, so
 * the flag follows the saved state. Done and create-rule both hand the flag to SelectedAction;
 * create-rule then opens the rule wizard.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Rules;
using ZenriDex.Models.Scenes;
using ZenriDex.Views.Rule;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // Shown after a scene is created: toggles the scene among the favourites, or goes on to create a rule.
    public class ScenePostCreatePickerViewModel : BottomSheetControlViewModel
    {
        private readonly string sceneId;
        /// <summary>
        /// Field initializers run before the constructor body, so both services are resolved when
        /// it calls GetFavouriteScenes.
        /// </summary>
        private readonly IConfigurationService configurationService = DependencyService.Get<IConfigurationService>();
        private readonly IGatewayService gatewayService = DependencyService.Get<IGatewayService>();

        public ScenePostCreatePickerViewModel(string title, string sceneId, bool isDoneVisible, bool isCancelVisible)
            : base(title, isDoneVisible, isCancelVisible)
        {
            this.sceneId = sceneId;
            IsSceneFavorite = GetFavouriteScenes().Exists(i => i.Id == sceneId);
            DoneCommand = new Command(() => SelectedAction?.Invoke(IsSceneFavorite));
            FavoriteCommand = new Command(OnFavorite);
            CreateRuleCommand = new Command(OnCreateRule);
        }

        public bool IsSceneFavorite { get; set; }
        public string FavoruiteToggleText => Helper.Helper.GetLocalizedString(IsSceneFavorite ? "remove_from_favorites" : "add_to_favorites");
        public ICommand FavoriteCommand { get; }
        public ICommand CreateRuleCommand { get; }

        /// <summary>
        /// A null list from the service becomes an empty one so Exists, Add and RemoveAll need no
        /// null check; with no selected gateway the ids passed are null.
        /// </summary>
        private List<FavoriteScene> GetFavouriteScenes()
            => configurationService.GetFavouriteScenes(gatewayService.GetSelectedGateway()?.gatewayId, gatewayService.GetSelectedGateway()?.srcGw) ?? new List<FavoriteScene>();

        private void OnFavorite()
        {
            var favouriteScenes = GetFavouriteScenes();
            if (IsSceneFavorite)
            {
                // Removes every entry with this id, duplicates included.
                favouriteScenes.RemoveAll(i => i.Id == sceneId);
            }
            else
            {
                // The name comes from the rule service and is null when the scene is not found.
                favouriteScenes.Add(new FavoriteScene { Id = sceneId, Name = DependencyService.Get<IRuleService>().GetScene(sceneId)?.name });
            }
            configurationService.SaveFavouriteScenes(favouriteScenes, gatewayService.GetSelectedGateway()?.gatewayId);
            IsSceneFavorite = !IsSceneFavorite;
        }

        private void OnCreateRule()
        {
            // The caller gets the flag before navigation starts.
            SelectedAction?.Invoke(IsSceneFavorite);
            Helper.Helper.NavigatePage(new AdvanceRuleWizardPage());
        }
    }
}
