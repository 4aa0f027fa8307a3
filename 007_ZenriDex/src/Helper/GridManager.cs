/*
 * Maps values of QuickViewGridTypeEnum and AppModes to text attached through StringValueAttribute,
 * as extension methods on each enum. Each manager keeps its own static dictionary, created by its
 * static constructor before the first call, and fills it lazily. The first lookup of a value reads
 * the attribute from the matching enum field by reflection and stores the result; later lookups
 * return the stored entry. Both dictionaries are public fields, so entries written from outside
 * are returned instead of the attribute text.
 */
using Newtonsoft.Json;
using ZenriDex.Models;
using System;
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    public static class QuickViewGridTypeManager
    {
        public static Dictionary<QuickViewGridTypeEnum, string> QuickViewGridTypeDictionary = null;
        static QuickViewGridTypeManager()
        {
            if (QuickViewGridTypeDictionary is null)
            {
                QuickViewGridTypeDictionary = new Dictionary<QuickViewGridTypeEnum, string>();
            }
        }
        /// <summary>
        /// A value with no declared enum field, such as a number cast to the enum, has a ToString
        /// that matches no field. GetRuntimeField then returns null, and the GetCustomAttributes
        /// call on it throws NullReferenceException.
        /// </summary>
        public static string GetStringValue(this QuickViewGridTypeEnum value)
        {
            if (QuickViewGridTypeDictionary.ContainsKey(value))
            {
                return QuickViewGridTypeDictionary[value];
            }
            else
            {
                // Get the type
                Type type = value.GetType();

                // Get fieldinfo for this type
                FieldInfo fieldInfo = type.GetRuntimeField(value.ToString());

                // Get the StringValue attributes
                StringValueAttribute[] attribs = fieldInfo.GetCustomAttributes(
                    typeof(StringValueAttribute), false) as StringValueAttribute[];

                // Return the first if there was a match.
                string returnValue = attribs.Length > 0 ? attribs[0].StringValue : null;
                // The result is stored even when it is null, so a member without the attribute is
                // reflected over only once, and later calls return null from the dictionary.
                QuickViewGridTypeDictionary[value] = returnValue;
                return returnValue;
            }

        }
    }
    public class StringValueAttribute : Attribute
    {
        /// <summary>
        /// The protected setter lets only this class and its subclasses change the text after
        /// construction.
        /// </summary>
        public string StringValue { get; protected set; }
        public StringValueAttribute(string value)
        {
            StringValue = value;
        }
    }
    public static class AppModeManager
    {
        public static Dictionary<AppModes, string> AppModesDictionary = null;
        static AppModeManager()
        {
            if (AppModesDictionary is null)
            {
                AppModesDictionary = new Dictionary<AppModes, string>();
            }
        }
        /// <summary>
        /// Works like the QuickViewGridTypeEnum version but uses its own dictionary, so a value
        /// cached for one enum never affects the other.
        /// </summary>
        public static string GetStringValue(this AppModes value)
        {
            if (AppModesDictionary.ContainsKey(value))
            {
                return AppModesDictionary[value];
            }
            else
            {
                // Get the type
                Type type = value.GetType();

                // Get fieldinfo for this type
                FieldInfo fieldInfo = type.GetRuntimeField(value.ToString());

                // Get the StringValue attributes
                StringValueAttribute[] attribs = fieldInfo.GetCustomAttributes(
                    typeof(StringValueAttribute), false) as StringValueAttribute[];

                // Return the first if there was a match.
                string returnValue = attribs.Length > 0 ? attribs[0].StringValue : null;
                AppModesDictionary[value] = returnValue;
                return returnValue;
            }

        }
    }
}
