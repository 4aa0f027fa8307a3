/*
 * Rule helpers: copies of rules, the JSON of a rule item's check or action with its placeholder
 * replaced by the chosen value, and the subtitle spans of a rule item. A body such as
 * "When {DEVICENAME;device} is {on;state}" gives one span per text part and one per parameter;
 * a parameter span carries its Param as BindingContext so the wizard can update its text later,
 * and a tap on it sends Messages.ADVANCED_RULE_SPAN_CLICKED.
 */
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Rule.Models;

namespace ZenriDex.Helper
{
    public static partial class Helper
    {
        /// <summary>
        /// Deep copy through JSON, so editing the copy leaves the cached rule alone.
        /// </summary>
        public static T CopyRuleObject<T>(T rule)
        {
            if (rule == null)
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(rule));
        }

        /// <summary>
        /// The param's ruleJson as a JObject, with every string equal to the placeholder (in the
        /// given attribute only, when one is named) replaced by the value. A null value leaves
        /// the placeholder for the caller to fill.
        /// </summary>
        public static JObject ReplaceRuleJsonAttributeValue(Param param, string attributeName, object value, string placeholder)
        {
            if (param?.ruleJson == null)
            {
                return new JObject();
            }

            var ruleJson = JObject.FromObject(param.ruleJson, JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
            if (value != null)
            {
                ModifyRuleJsonAttributeValue(ruleJson, attributeName, JToken.FromObject(value), placeholder);
            }
            return ruleJson;
        }

        /// <summary>
        /// Replaces, in place, the string tokens equal to the placeholder (in the given attribute
        /// only, when one is named).
        /// </summary>
        public static void ModifyRuleJsonAttributeValue(JObject ruleJson, string attributeName, JToken value, string placeholder)
        {
            if (ruleJson == null)
            {
                return;
            }

            var matches = ruleJson.Descendants()
                .OfType<JValue>()
                .Where(token => token.Type == JTokenType.String && string.Equals((string)token, placeholder))
                .Where(token => attributeName == null || (token.Parent is JProperty property && property.Name == attributeName))
                .ToList();

            foreach (var token in matches)
            {
                token.Replace(value.DeepClone());
            }
        }

        /// <summary>
        /// Spans of a localized rule body, see the header. uiModel is the wizard item that owns
        /// the subtitle; item gives the params.
        /// </summary>
        public static FormattedString ConvertToSpansModel(string text, AdvancedRuleWizardItemUIModel uiModel, GAdvancedRuleItem item)
        {
            var formattedString = new FormattedString();
            if (string.IsNullOrEmpty(text))
            {
                return formattedString;
            }

            int position = 0;
            foreach (var parameter in ParameterScanner.GetParameters(text))
            {
                if (parameter.StartIndex > position)
                {
                    formattedString.Spans.Add(new Span { Text = text.Substring(position, parameter.StartIndex - position) });
                }

                var param = item?.@params?.FirstOrDefault(p => string.Equals(p.id, parameter.ParamAttributeId));
                var span = new Span
                {
                    Text = GetLocalizedString(parameter.ParamPlaceHolderValue),
                    BindingContext = param,
                    Style = GetStyle("SubTextValueSpanStyle")
                };
                if (param != null)
                {
                    // A tap on the value asks for it (the value pickers page answers the message).
                    span.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command(() => MessagingCenter.Send(span, Constants.Messages.ADVANCED_RULE_SPAN_CLICKED))
                    });
                }
                formattedString.Spans.Add(span);
                position = parameter.EndIndex + 1;
            }

            if (position < text.Length)
            {
                formattedString.Spans.Add(new Span { Text = text.Substring(position) });
            }
            return formattedString;
        }

        /// <summary>
        /// A rule item may override its body for one device (overrides, keyed by dalrofen id) or
        /// one device type (overridesDeviceTypes); the device-specific one wins.
        /// </summary>
        public static FormattedString SetOverridenStringsInItemSpan(GAdvancedRuleItem item, AdvancedRuleWizardItemUIModel uiModel, string dalrofenId, string deviceType)
        {
            var body = item.body;
            var defaultBody = item.defaultBody;

            var itemOverride = (dalrofenId != null ? item.overrides?[dalrofenId] as JObject : null)
                ?? (deviceType != null ? item.overridesDeviceTypes?[deviceType] as JObject : null);
            if (itemOverride != null)
            {
                body = (string)itemOverride["body"] ?? body;
                defaultBody = (string)itemOverride["defaultBody"] ?? defaultBody;
            }

            return ConvertToSpansModel(GetLocalizedString(body, defaultBody), uiModel, item);
        }
    }
}
