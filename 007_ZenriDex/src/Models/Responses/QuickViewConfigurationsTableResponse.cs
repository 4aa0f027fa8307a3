/*
 * Describes the widget layouts that the backend returns for the dashboard. Each row pairs an id
 * with a WidgetSpecificationMetadata, which carries the widget's states plus include and exclude
 * device filters. Each state holds its statuses and conditions. Conditions, params and text fields
 * stay raw JToken values, so any JSON shape binds and is only interpreted by whatever code reads
 * them.
 */
using System.Collections.Generic;
using ZenriDex.Data;
using Newtonsoft.Json.Linq;

namespace ZenriDex.Models.Responses
{
    public class QuickViewConfigurationsTableResponse : BackendResponse
    {
        public List<QuickViewConfigurationsTable> data { get; set; }
    }

    public class QuickViewConfigurationsTable
    {
        public string id { get; set; }

        public WidgetSpecificationMetadata data { get; set; }
    }

	public class WidgetSpecificationMetadata
    {
        public string id { get; set; }

        public string name { get; set; }

        public string default_name { get; set; }

        public string icon { get; set; }

        public string type { get; set; }

        public List<WidgetStateMetadata> states { get; set; }

        public WidgetDeviceFiltersMetadata device_filters { get; set; }
    }

    public class WidgetStateMetadata
    {
        public string id { get; set; }

        public string icon { get; set; }

        public List<WidgetStatusMetadata> statuses { get; set; }

        public List<WidgetConditionMetadata> conditions { get; set; }

        public JToken param { get; set; }

        /// <summary>
        /// Defaults to false, so a state without is_highlighted is treated as not highlighted.
        /// </summary>
        public bool is_highlighted { get; set; } = false;

        public WidgetConditionMetadata widget_details_device_filter { get; set; }
    }

    public class WidgetDeviceFiltersMetadata
    {
        public List<WidgetConditionMetadata> include { get; set; }

        public List<WidgetConditionMetadata> exclude { get; set; }
    }

    public class WidgetStatusMetadata
    {
        public string default_text_description { get; set; }

        public JToken text_description { get; set; }

        /// <summary>
        /// Each text comes twice: a plain default string and a JToken that may hold any JSON shape.
        /// </summary>
        public string default_text { get; set; }

        public JToken text { get; set; }

        public string icon { get; set; }

        public JToken param { get; set; }

        public JToken condition { get; set; }
    }

	public class WidgetConditionMetadata
	{
		public string caps { get; set; }

		public JToken condition { get; set; }
	}
}
