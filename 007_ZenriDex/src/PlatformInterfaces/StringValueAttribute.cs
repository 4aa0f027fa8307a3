/*
 * Attribute carrying a text and a logging flag for a field; InternalLogLevels reads both back by
 * reflection and caches them.
 */
using System;

namespace ZenriDex.PlatformInterfaces
{
    public class StringValueAttribute : Attribute
    {
        #region Properties

        public string StringValue { get; protected set; }
        public bool LoggingEnabled { get; protected set; }

        #endregion

        public StringValueAttribute(string value, bool boolValue)
        {
            this.StringValue = value;
            this.LoggingEnabled = boolValue;
        }
    }
}
