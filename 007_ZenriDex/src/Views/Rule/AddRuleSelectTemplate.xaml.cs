using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Data.MetaTables;
using ZenriDex.ViewModels.Rule.Models;

namespace ZenriDex.Views.Rule
{
    // Second step of adding a rule from a template: the templates of one category; a tap opens the
    // rule editor on the template.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddRuleSelectTemplate : ContentPage
    {
        public AddRuleSelectTemplate(string categoryId)
        {
            InitializeComponent();
            listView.ItemsSource = DependencyService.Get<IMetaTablesService>().GetGRulesData()?.data
                .Where(d => d.data.category == categoryId)
                .Select(d => new RuleCategoryModel
                {
                    Id = d.data.id,
                    Name = Helper.Helper.GetLocalizedString(d.data.title, d.data.defaultTitle),
                    DeviceArrowSource = Helper.Helper.GetSvgImageSource("list_arrowright.svg")
                })
                .OrderBy(t => t.Name).ToList();
            listView.ItemTapped += (sender, e) => Navigation.PushAsync(new EditRulePage(null, ((RuleCategoryModel)e.Item).Id));
        }
    }
}
