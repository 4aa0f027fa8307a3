/*
 * Keeps the smart widgets in the app's local storage (StorageKey.SMART_WIDGET_LIST, per gateway):
 * a changed widget replaces the stored one with the same Id.
 */
[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Models.SmartWidgets.SmartWidgetService))]
namespace ZenriDex.Models.SmartWidgets
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using ZalsaTor.Storage;

    public class SmartWidgetService : ISmartWidgetService
    {
        public async Task UpdateSmartWidget(WidgetSpecificationModel widget, bool saveWidgets = true)
        {
            var state = ((App)Application.Current).State;
            string gatewayId = state.SelectedGateway?.gatewayId;
            var widgets = await state.StorageService.GetAsync(gatewayId, StorageKey.SMART_WIDGET_LIST, new List<WidgetSpecificationModel>());
            int index = widgets.IndexOf(widget);
            if (index < 0)
                widgets.Add(widget);
            else
                widgets[index] = widget;
            if (saveWidgets)
                await state.StorageService.SetAsync(gatewayId, StorageKey.SMART_WIDGET_LIST, widgets);
        }
    }
}
