/*
 * Three Xamarin.Forms template selectors each choose between two templates for a list item. An
 * item of the matching add-new type gets the add template, and any other item, null included, gets
 * the regular template. Both templates come from settable properties, so an unset one makes the
 * selector return null for its case.
 */
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices
{
    public class GroupsDataTemplateSelector : DataTemplateSelector
	{
        public DataTemplate SelectGroupDataTemplate { get; set; }
        public DataTemplate AddGroupDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			// The is test also matches subclasses of AddNewGroup, so they get the add template
			// too.
			if (item is AddNewGroup)
				return AddGroupDataTemplate;
			return SelectGroupDataTemplate;
        }
	}

    public class RulesDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate RulesTemplate { get; set; }
        public DataTemplate AddRuleTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The container is not used; only the item's runtime type decides.
            if (item is AddNewRule)
                return AddRuleTemplate;
            else
                return RulesTemplate;
        }
    }

    public class SchedulerDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SchedulerListTemplate { get; set; }
        public DataTemplate AddSchedulerTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Order does not matter, since an item either has this type or falls through to the
            // list template.
            if (item is AddNewScheduler)
                return AddSchedulerTemplate;
            else
                return SchedulerListTemplate;
        }
    }
}
