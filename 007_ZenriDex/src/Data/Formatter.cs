/*
 * Converts between objects and JSON with one Newtonsoft serializer built from the given settings.
 * It also reads a message header (responseId, info, status and an optional error) for matching
 * responses to requests. Header fields are validated before they are read, and any violation is
 * logged and thrown as InvalidMessageApiException.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.IO;
using System.Text;
using static ZenriDex.Data.Responses;

namespace ZenriDex.Data
{
    public class Formatter : IFormatter
    {
        #region Constructors

        public Formatter(JsonSerializerSettings jsonSerializerSettings, ILogger<Formatter> logger)
        {
            Logger = logger;
            // CreateDefault applies any global JsonConvert default settings first and then the
            // supplied ones.
            JsonSerializer = JsonSerializer.CreateDefault(jsonSerializerSettings);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Throws a Newtonsoft exception if the message is not valid JSON for the type.
        /// </summary>
        public object Deserialize(Type type, string message)
        {
            using (var reader = new StringReader(message))
            {
                using (var jsonReader = new JsonTextReader(reader))
                {
                    return JsonSerializer.Deserialize(jsonReader, type);
                }
            }
        }

        /// <summary>
        /// JObject.Parse throws unless the message is a JSON object. Each token is validated before
        /// it is cast, so a wrong type leads to InvalidMessageApiException.
        /// </summary>
        public MessageHeader ParseHeader(string message)
        {
            var json = JObject.Parse(message);

            var responseIdToken = json[Properties.ResponseId];
            var infoToken = json[Properties.Info];
            var statusToken = json[Properties.Status.Name];

            ValidateResponseId(responseIdToken);
            ValidateInfo(infoToken);
            ValidateStatus(statusToken);

            var responseId = (string)responseIdToken;
            // ValidateInfo has already rejected a missing or non-string info, so no null check is
            // needed here; status may be absent, hence the ?. operator.
            var info = ((string)infoToken).ToUpperInvariant();
            var status = ((string)statusToken)?.ToUpperInvariant();

            string error = null;
            // The error text is taken only for an ERROR status with string data.
            // {"status":"error","data":"x"} gives status "ERROR" and error "x"; object data leaves
            // the error null.
            if (string.Equals(status, Properties.Status.Values.ERROR) && json["data"] != null && json["data"].Type == JTokenType.String)
                error = (string)json["data"];

            return new MessageHeader(responseId, info, status, error);
        }

        public string Serialize(Type type, object data)
        {
            // Output follows the serializer's own Formatting setting, so the settings decide
            // whether the output is indented.
            using (var stringWriter = new StringWriter(new StringBuilder(256), CultureInfo.InvariantCulture))
            using (var jsonWriter = new JsonTextWriter(stringWriter) { Formatting = JsonSerializer.Formatting })
            {
                JsonSerializer.Serialize(jsonWriter, data, type);
                return stringWriter.ToString();
            }
        }

        #endregion

        #region Protected Properties

        protected JsonSerializer JsonSerializer { get; }
        protected ILogger<Formatter> Logger { get; }

        #endregion

        #region Protected Methods

        protected void ValidateInfo(JToken infoToken)
        {
            if (infoToken == null || infoToken.Type != JTokenType.String)
            {
                // The tripled braces produce a literal "{MessageField}" placeholder, which the
                // structured logger fills with the property name passed as its argument.
                string message = $"Error while parsing message header, property '{{{Names.Message.Field}}}' must not be missing and of type 'String'";
                Logger.LogError(message, Properties.Info);

                throw new InvalidMessageApiException(message);
            }
        }

        protected void ValidateResponseId(JToken responseIdToken)
        {
            // A missing, null or string responseId passes; a number or an object throws.
            if (responseIdToken != null && responseIdToken.Type != JTokenType.Null && responseIdToken.Type != JTokenType.String)
            {
                string message = $"Error while parsing message header, property '{{{Names.Message.Field}}}' must be either missing or of type 'Null' or 'String'";
                Logger.LogError(message, Properties.ResponseId);

                throw new InvalidMessageApiException(message);
            }
        }

        /// <summary>
        /// The same rule as responseId, applied to the status token despite the parameter name.
        /// </summary>
        protected void ValidateStatus(JToken infoToken)
        {
            if (infoToken != null && infoToken.Type != JTokenType.Null && infoToken.Type != JTokenType.String)
            {
                string message = $"Error while parsing message header, property '{{{Names.Message.Field}}}' must either be missing or of type 'String'";
                Logger.LogError(message, Properties.Status.Name);

                throw new InvalidMessageApiException(message);
            }
        }

        #endregion
    }
}
