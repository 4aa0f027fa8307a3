/*
 * Orders widgets by the position of their Id in the given list.
 */
using System.Collections.Generic;
using ZenriDex.Models.SmartWidgets;

namespace ZenriDex.ViewModels
{
    public class SmartWidgetComparer : IComparer<WidgetSpecificationModel>
    {
        public List<string> sortOrder { get; }

        public SmartWidgetComparer(List<string> sortOrder)
        {
            this.sortOrder = sortOrder;
        }

        public int Compare(WidgetSpecificationModel x, WidgetSpecificationModel y)
        {
            // An Id missing from sortOrder gets index -1 and sorts first. With ["b","a"],
            // comparing a to b gives 1.CompareTo(0) = 1, so a comes after b.
            return sortOrder.IndexOf(x.Id).CompareTo(sortOrder.IndexOf(y.Id));
        }
    }
}
