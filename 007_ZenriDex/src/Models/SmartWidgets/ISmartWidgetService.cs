/*
 * Applies a changed smart widget to the kept widget list and, when asked, stores that list.
 */
namespace ZenriDex.Models.SmartWidgets
{
    using System.Threading.Tasks;

    public interface ISmartWidgetService
    {
        Task UpdateSmartWidget(WidgetSpecificationModel widget, bool saveWidgets = true);
    }
}
