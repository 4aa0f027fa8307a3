/*
 * Lists the gateway's scenes by name. A tap writes the chosen scene into the action being edited
 * and hands that action on.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Data.Rules;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Rule;
using ZenriDex.ViewModels.Rule.Models;

namespace ZenriDex.Views.Rule
{
    // Picks the scene a rule's "run scene" action runs; the action then goes to the rule wizard
    // under the modal.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseScenePage : ContentPage
    {
        /// <summary>
        /// The action that this page fills in. It is the same object that is later added to the
        /// wizard.
        /// </summary>
        private readonly SceneAdvancedRuleWizardActionUIModel sceneAction;

        public ChooseScenePage(AdvancedRuleWizardUIModel advancedRuleWizardUIModel, SceneAdvancedRuleWizardActionUIModel sceneAction)
        {
            InitializeComponent();
            this.sceneAction = sceneAction;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The scenes are fetched again on each appearing. If the service returns null, the
            // list is left with no items.
            listView.ItemsSource = (await DependencyService.Get<IRuleService>().GetScenesReadOnly())?.OrderBy(s => s.name).ToList();
        }

        /// <summary>
        /// Closing leaves the action's scene unchanged and adds nothing to the wizard.
        /// </summary>
        private void OnClose(object sender, EventArgs e)
        {
            Helper.Helper.PopModalPage();
        }

        private void OnSceneTapped(object sender, ItemTappedEventArgs e)
        {
            // The scene id is set before the modal is popped, so the action already carries it
            // when the wizard receives it.
            sceneAction.SceneId = ((SceneDatum)e.Item).id;
            // The action is added only when the page returned by PopModalPage is the wizard;
            // otherwise the chosen scene goes nowhere.
            if (Helper.Helper.PopModalPage() is AdvanceRuleWizardPage advanceRuleWizardPage)
            {
                ((AdvanceRuleWizardPageViewModel)advanceRuleWizardPage.BindingContext).AddAdvancedRuleWizardItemUIModel(sceneAction);
            }
        }
    }
}
