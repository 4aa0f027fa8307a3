/*
 * Builds the rule categories offered when adding a rule, and opens the template step once one is
 * picked. The constructor reads the rules meta table once through the meta tables service. It
 * turns each entry's category into a RuleCategoryModel with a localized name and sorts the list by
 * that name. Choosing a category pushes an AddRuleSelectTemplate page built from its Id, which
 * holds the raw category string.
 */
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Rule.Models;
using ZenriDex.Views.Rule;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule
{
    public class AddRuleSelectRuleCategoryViewModel : ViewModelBase
    {
        INavigation navigation;
        IMetaTablesService metaTableService;

        public AddRuleSelectRuleCategoryViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            metaTableService = DependencyService.Get<IMetaTablesService>();
            Categories = GetCategoriesList();
        }

        #region UI Properties
        IList<RuleCategoryModel> categories;
        public IList<RuleCategoryModel> Categories { get { return categories; } set { SetProperty(ref categories, value); } }

        RuleCategoryModel selectedCategory;
        public RuleCategoryModel SelectedCategory
        {
            get { return selectedCategory; }
            set
            {
                SetProperty(ref selectedCategory, value);
                // Navigation runs on every non-null assignment, even one that repeats the current
                // value, because the result of SetProperty is not checked; assigning null only
                // clears the selection.
                if (selectedCategory != null)
                {
                    NavigateToSelectTemplatePageAsync();
                }
            }
        }

        private async void NavigateToSelectTemplatePageAsync()
        {
            await navigation.PushAsync(new AddRuleSelectTemplate(selectedCategory.Id));
        }
        #endregion

        private IList<RuleCategoryModel> GetCategoriesList()
        {
            RuleCategoryModel categoryObj;
            IList<RuleCategoryModel> categories = new List<RuleCategoryModel>();
            GRulesMetaTableResponse gRulesMetaTable = metaTableService.GetGRulesData();
            IList<RuleCategoryModel> listOfCategories = new List<RuleCategoryModel>();

            if (gRulesMetaTable != null)
            {
                foreach (var gRuleDatum in gRulesMetaTable.data)
                {
                    categoryObj = new RuleCategoryModel()
                    {
                        Id = gRuleDatum.data.category,
                        Name = gRuleDatum.data.category,
                        DeviceArrowSource = Helper.Helper.GetSvgImageSource("list_arrowright.svg")
                    };
                    // The check runs before Name is localized, so the candidate's Id and Name both
                    // still hold the raw category; what counts as already present is decided by
                    // RuleCategoryModel's equality.
                    if (!categories.Contains<RuleCategoryModel>(categoryObj))
                    {
                        // The lookup key is the category plus "_label", so category "alarm" looks
                        // up "alarm_label", with the raw category passed as the second argument.
                        categoryObj.Name = Helper.Helper.GetLocalizedString(gRuleDatum.data.category + "_label", gRuleDatum.data.category);
                        categories.Add(categoryObj);
                    }
                }

                if (categories != null && categories.Count > 0)
                {
                    listOfCategories = categories.OrderBy(x => x.Name).ToList<RuleCategoryModel>();
                }
            }
            // Stays empty when the service returns null or no category is collected.
            return listOfCategories;
        }

        /// <summary>
        /// A header row of the category list; the template selector shows it with the header template.
        /// </summary>
        public class CategoryHeader
        {
        }
    }
}
