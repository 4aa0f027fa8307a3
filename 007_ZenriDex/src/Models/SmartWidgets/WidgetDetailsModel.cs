/*
 * Bindable model of one detail row in a smart widget: an optional icon, a parameter value, and
 * text built from a localized template. Text and TelemetryText are excluded from JSON. After
 * Newtonsoft.Json deserializes an instance, OnDeserializedMethod calls UpdateWidgetDetail to
 * rebuild both from TextKey, DefaultText and ParameterValueString. Changing ParameterValue or
 * TextKey later does not rebuild them; UpdateWidgetDetail must be called again.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using ZenriDex.Helper;
using Xamarin.Forms;

namespace ZenriDex.Models.SmartWidgets
{
    public class WidgetDetailsModel : BindableObjectBase
    {
        #region Fields
        private string _iconSource;

        private FormattedString _telemetryText;

        private FormattedString _text;

        private object _parameterValue;

        private string _TextKey;

        private string _textDescriptionKey;

        #endregion

        #region Constructors

        public WidgetDetailsModel() { }

        #endregion

        #region Properties

        public string IconSource
        {
            get => _iconSource;
            set => SetProperty(ref _iconSource, value);
        }

        /// <summary>
        /// Computed from IconSource on each read; the IconSource setter announces only IconSource
        /// itself.
        /// </summary>
        public bool IsIconVisible => !string.IsNullOrEmpty(IconSource);

        [JsonIgnore]
        public FormattedString TelemetryText
        {
            get => _telemetryText;
            set => SetProperty(ref _telemetryText, value);
        }
        [JsonIgnore]
        public FormattedString Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public object ParameterValue
        {
            get => _parameterValue;
            set
            {
                SetProperty(ref _parameterValue, value);
                // ParameterValueString derives from ParameterValue, so its change is announced
                // too; a null value gives a null string.
                OnPropertyChanged(nameof(ParameterValueString));
            }
        }

        public string ParameterValueString => ParameterValue?.ToString();

        /// <summary>
        /// Gets or sets the text of the parameter value.
        /// If <see cref="TextKey"/> do not match any key in the localization file, the default text is used.
        /// </summary>
        public string DefaultText { get; set; }

        public string TextKey
        {
            get => _TextKey;
            set => SetProperty(ref _TextKey, value);
        }

        public string DefaultTextDescription { get; set; }

        /// <summary>
        /// Gets or sets the description text of the parameter value.
        /// </summary>
        public string TextDescriptionKey
        {
            get => _textDescriptionKey;
            set => SetProperty(ref _textDescriptionKey, value);
        }

        /// <summary>
        /// Passes TextDescriptionKey and DefaultTextDescription on every read; nothing is cached.
        /// </summary>
        public string TextDescription => Helper.Helper.GetLocalizedString(TextDescriptionKey, DefaultTextDescription);

        #endregion

        public bool IsDescriptionAndIconVisible => IsIconVisible && !string.IsNullOrEmpty(TextDescription);
        /// <summary>
        /// Both texts come from the same localized template and ParameterValueString; TelemetryText
        /// differs only by the final true argument. If TextKey or the localized result is empty, or
        /// any step throws, both keep their previous values. For example, a ParameterValue of 21 is
        /// passed on as "21".
        /// </summary>
        public void UpdateWidgetDetail()
        {
            try
            {
                if (!string.IsNullOrEmpty(TextKey))
                {
                    var localizedString = Helper.Helper.GetLocalizedString(TextKey, DefaultText);
                    if (!string.IsNullOrEmpty(localizedString))
                    {
                        Text = Helper.Helper.ConvertToFormattedString(localizedString, ParameterValueString);
                        TelemetryText = Helper.Helper.ConvertToFormattedString(localizedString, ParameterValueString, true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            UpdateWidgetDetail();
        }
    }
}
