/*
 * Picks a list item's template: a DevicesWithMulEp whose root entry is valid gets
 * MainDeviceTemplate, and every other item gets SubDeviceTemplate.
 */
using ZenriDex.ViewModels;
using Xamarin.Forms;

namespace ZenriDex.Views.Rule
{
    public class DevicesDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// 设备根结点模板
        /// </summary>
        public DataTemplate MainDeviceTemplate { get; set; }
        /// <summary>
        /// 设备非根结点模板
        /// </summary>
        public DataTemplate SubDeviceTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Null items or items of any other type fall through to SubDeviceTemplate.
            return (item is DevicesWithMulEp device && device.IsRootEntryValid) ? MainDeviceTemplate : SubDeviceTemplate;
        }
    }
}
