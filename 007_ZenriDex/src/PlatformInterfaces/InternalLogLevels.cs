/*
 * Gives each LogsToWrite value two extension methods that read its StringValueAttribute, one
 * returning the text and one returning whether logging is on. Each answer is kept in a static
 * dictionary, so reflection runs only once per value. The static constructor creates both
 * dictionaries before any extension method can run.
 */
using System.Collections.Generic;
using System.Reflection;

namespace ZenriDex.PlatformInterfaces
{
    public static class InternalLogLevels
    {
        #region Variables

        /// <summary>
        /// Caches one answer per value, and the answer may be null.
        /// </summary>
        public static Dictionary<LogsToWrite, string> InternalLogsDictionaryString;
        public static Dictionary<LogsToWrite, bool> InternalLogsDictionaryBool;

        #endregion
        static InternalLogLevels()
        {
            if (InternalLogsDictionaryString == null)
            {
                InternalLogsDictionaryString = new Dictionary<LogsToWrite, string>();
            }
            if (InternalLogsDictionaryBool == null)
            {
                InternalLogsDictionaryBool = new Dictionary<LogsToWrite, bool>();
            }
        }

        #region ExtensionMethods

        public static string GetStringValue(this LogsToWrite value)
        {
            lock (InternalLogsDictionaryString)
            {
                if (InternalLogsDictionaryString.ContainsKey(value))
                {
                    return InternalLogsDictionaryString[value];
                }
            }
            var field = value.GetType().GetRuntimeField(value.ToString());
            StringValueAttribute[] attribs = field.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
            // With no attribute the result is null, and that null is still cached, so later calls
            // return null without reflecting again.
            var returnValue = attribs.Length > 0 ? attribs[0].StringValue : null;
            lock (InternalLogsDictionaryString)
            {
                InternalLogsDictionaryString[value] = returnValue;
            }
            return returnValue;

        }

        public static bool IsLoggingEnabled(this LogsToWrite value)
        {
            lock (InternalLogsDictionaryBool)
            {
                if (InternalLogsDictionaryBool.ContainsKey(value))
                {
                    return InternalLogsDictionaryBool[value];
                }
            }
            var field = value.GetType().GetRuntimeField(value.ToString());
            StringValueAttribute[] attribs = field.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
            // Without the attribute, logging counts as off; for example, a value lacking
            // StringValueAttribute returns false and stays false.
            var returnValue = attribs.Length > 0 ? attribs[0].LoggingEnabled : false;
            lock (InternalLogsDictionaryBool)
            {
                InternalLogsDictionaryBool[value] = returnValue;
            }
            return returnValue;
        }
        #endregion

    }
}
