/*
 * Supplies hex colour strings for icon tints to XAML and switches between a light and a dark
 * palette. The palette is held in static string properties that SetValuesForLightMode or
 * SetValuesForDarkMode fill, and every one of them is null until one of those runs.
 * TintColorExtension takes a property name as its key and reads that property through the
 * reflective indexer on the TintColor singleton. It falls back to black for an empty key or an
 * unset value. The value is read once when the markup is evaluated, so the mode must be set before
 * a page loads, and a later switch does not recolour pages already built.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reflection;

namespace ZenriDex.Helper
{
    /// <summary>
    /// Because TintColorKey is the content property, the key can be written positionally in the
    /// markup instead of as TintColorKey=.
    /// </summary>
    [ContentProperty("TintColorKey")]
    public class TintColorExtension : IMarkupExtension
    {
        public string TintColorKey { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(TintColorKey))
            {
                return "#000000";
            }
            else
            {
                // The key must match one of the property names below exactly, including case; the
                // cast holds because every one of those properties is a string.
                string value = (string)TintColor.Instance[TintColorKey];
                // Null here means neither mode setter has run yet, so black stands in again.
                if (string.IsNullOrEmpty(value))
                {
                    return "#000000";
                }
                return value;
            }
        }
    }

    public class TintColor
    {
        /// <summary>
        /// Created lazily by Instance; it carries no state of its own, because every colour
        /// property is static.
        /// </summary>
        static TintColor instance;


        TintColor() { }

        public static TintColor Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TintColor();
                }
                return instance;
            }
        }
        /// <summary>
        /// These property names double as the keys written in markup, so renaming one breaks every
        /// key that still uses the old name.
        /// </summary>
        public static string arrow_icon_color { get; private set; }
        public static string history_page_icon { get; private set; }
        public static string login_screen_logo_color { get; private set; }
        public static string manage_user_icon_color { get; private set; }
        public static string rule_page_icon { get; private set; }
        public static string select_hub_page_icon_color { get; private set; }
        public static string master_page_icon_color { get; private set; }
        public static string arrow_icon_color_edithub { get; private set; }
        public static string master_page_arrow_icon_color { get; private set; }
        public static string select_hub_page_check_color { get; private set; }
        public static string add_device_arrow_icon_color { get; private set; }
        public static string add_device_icon_color { get; private set; }
        public static string add_screen_add_icon_color { get; private set; }
        public static string add_screen_icon_color { get; private set; }
        public static string add_rule_arrow_icon_color { get; private set; }
        public static string inactive_color { get; private set; }
        public static string mode_change_inacive_color { get; private set; }
        public static string alert_page_arrow_color { get; private set; }
        public static string alert_page_icon_color { get; private set; }
        public static string add_device_inst_plus_icon_color { get; private set; }
        public static string alert_details_alert_image { get; private set; }
        public static string schedule_list_icon { get; private set; }
        public static string scheduler_control_arrow { get; private set; }
        public static string add_group_icon_color { get; private set; }
        public static string device_page_icon_in_grid { get; private set; }
        public static string quick_view_mode_inactive_color { get; set; }
        public static string scheduler_time_icon_in_device_details { get; private set; }

        /// <summary>
        /// Both mode setters must assign the same set of properties, or a property left out keeps
        /// the previous mode's colour after a switch; some entries, such as history_page_icon and
        /// rule_page_icon, stay black in both modes.
        /// </summary>
        public static void SetValuesForLightMode()
        {
            arrow_icon_color = "#000000";
            history_page_icon = "#000000";
            login_screen_logo_color = "#FFFFFF";
            manage_user_icon_color = "#000000";
            rule_page_icon = "#000000";
            select_hub_page_icon_color = "#000000";
            master_page_icon_color = "#000000";
            arrow_icon_color_edithub = "#000000";
            master_page_arrow_icon_color = "#000000";
            select_hub_page_check_color = "#000000";
            add_device_arrow_icon_color = "#000000";
            add_device_icon_color = "#000000";
            add_screen_add_icon_color = "#000000";
            add_screen_icon_color = "#000000";
            add_rule_arrow_icon_color = "#000000";
            inactive_color = "#000000";
            mode_change_inacive_color = "#000000";
            alert_page_arrow_color = "#000000";
            alert_page_icon_color = "#000000";
            add_device_inst_plus_icon_color = "#000000";
            alert_details_alert_image = "#FFFFFF";
            schedule_list_icon = "#000000";
            scheduler_control_arrow = "#FFFFFF";
            add_group_icon_color = "#000000";
            device_page_icon_in_grid = "#808080";
            quick_view_mode_inactive_color = "#FFFFFF";
            scheduler_time_icon_in_device_details = "#000000";
        }

        /// <summary>
        /// Mostly the light palette inverted, e.g. arrow_icon_color goes from #000000 to #FFFFFF,
        /// while alert_details_alert_image flips the other way, from white to black.
        /// </summary>
        public static void SetValuesForDarkMode()
        {
            arrow_icon_color = "#FFFFFF";
            history_page_icon = "#000000";
            login_screen_logo_color = "#FFFFFF";
            manage_user_icon_color = "#FFFFFF";
            rule_page_icon = "#000000";
            select_hub_page_icon_color = "#FFFFFF";
            master_page_icon_color = "#FFFFFF";
            arrow_icon_color_edithub = "#FFFFFF";
            master_page_arrow_icon_color = "#FFFFFF";
            select_hub_page_check_color = "#FFFFFF";
            add_device_arrow_icon_color = "#FFFFFF";
            add_device_icon_color = "#FFFFFF";
            add_screen_add_icon_color = "#FFFFFF";
            add_screen_icon_color = "#FFFFFF";
            add_rule_arrow_icon_color = "#FFFFFF";
            inactive_color = "#FFFFFF";
            mode_change_inacive_color = "#FFFFFF";
            alert_page_arrow_color = "#FFFFFF";
            alert_page_icon_color = "#FFFFFF";
            add_device_inst_plus_icon_color = "#FFFFFF";
            alert_details_alert_image = "#000000";
            schedule_list_icon = "#FFFFFF";
            scheduler_control_arrow = "#FFFFFF";
            add_group_icon_color = "#FFFFFF";
            device_page_icon_in_grid = "#808080";
            quick_view_mode_inactive_color = "#FFFFFF";
            scheduler_time_icon_in_device_details = "#000000";
        }

        public object this[string propertyName]
        {
            get
            {
                // GetRuntimeProperty also finds public static properties, which is why the static
                // palette can be read through an instance indexer.
                PropertyInfo myPropInfo = this.GetType().GetRuntimeProperty(propertyName);
                // For a static property the target argument is ignored, so the singleton serves
                // only as something to call the indexer on.
                return myPropInfo.GetValue(this, null);
            }
            set
            {
                PropertyInfo myPropInfo = this.GetType().GetRuntimeProperty(propertyName);
                myPropInfo.SetValue(this, value, null);
            }
        }
    }
}
