/*
 * Combines one kind of reading reported by several endpoint and cluster pairs into a single
 * display text with units. SetOrUpdateValue records or replaces the value for a pair, then
 * UpdateText rebuilds Text. One distinct value is shown on its own, and differing values are shown
 * as a range from lowest to highest. The nested value type is keyed by EndPoint and ClusterId
 * only, so a repeated report from a pair overwrites its entry instead of adding another.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static ZenriDex.Models.Device.DeviceListSecondryAttributesValue;
using Acr.Collections;
using ZenriDex.Helper;

namespace ZenriDex.Models.Device
{
    public class DeviceListSecondryAttributesValue
    {
        public string Text { get; set; }

        public string Image { get; set; }

        public string Units { get; set; }

        protected ObservableCollection<DeviceListSecondryAttributeValue> Values { get; set; }
        public DeviceListSecondryAttributesValue(string image, string units)
        {
            this.Units = units;
            this.Image = image;
            this.Values = new ObservableCollection<DeviceListSecondryAttributeValue>();
        }

        /// <summary>
        /// Example: reports ("1","c","21") and ("2","c","23") make two entries. A later
        /// ("1","c","22") finds the first entry by key, replaces 21 with 22, and Text becomes "22 -
        /// 23" followed by Units.
        /// </summary>
        public void SetOrUpdateValue(string endpointId, string clusterId, string value)
        {
            int index;
            DeviceListSecondryAttributeValue secondryAttributesValue = new DeviceListSecondryAttributeValue(endpointId, clusterId);
            // IndexOf matches on EndPoint and ClusterId through the overridden Equals, so the
            // probe's unset Value does not affect the lookup.
            index = Values.IndexOf(secondryAttributesValue);
            if (index == -1)
            {
                Values.Add(secondryAttributesValue);
                secondryAttributesValue.Value = value;
            }
            else
            {
                secondryAttributesValue = Values.ElementAt(index);
                secondryAttributesValue.Value = value;
            }
            UpdateText();
        }

        private void UpdateText()
        {
            // With no values, Text keeps its previous value, which is null before the first call.
            if (!Values.IsEmpty())
            {
                if (Values.Count == 1)
                {
                    this.Text = this.GetValueFormattedString(this.Values.First().Value, Units);
                }
                else
                {
                    // Sorts a copy so Values keeps its insertion order. Ordering is by number when
                    // both Values parse as numbers, else by string comparison, and every Value must be non-null.
                    var sortedValues = new List<DeviceListSecondryAttributeValue>(Values);
                    sortedValues.Sort();

                    // Equal lowest and highest values mean all readings match, so one value is
                    // shown instead of a range such as "21 - 21".
                    if (string.Equals(sortedValues.First().Value, sortedValues.Last().Value))
                    {
                        this.Text = this.GetValueFormattedString(this.Values.First().Value, Units);
                    }
                    else
                    {
                        this.Text = this.GetValueFormattedString(sortedValues.First().Value + " - " + sortedValues.Last().Value, Units);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a span only for each non-empty part. FormattedString.ToString joins the span texts
        /// with no separator, so "21" and "°C" become "21°C".
        /// </summary>
        private string GetValueFormattedString(string value, string unit)
        {
            FormattedString formattedString = new FormattedString();
            if (!string.IsNullOrEmpty(value))
                formattedString.Spans.Add(new Span { Text = value, Style = Helper.Helper.GetStyle("SubTextValueSpanStyle") });
            if (!string.IsNullOrEmpty(unit))
                formattedString.Spans.Add(new Span { Text = unit, Style = Helper.Helper.GetStyle("SubTextUnitSpanStyle") });

            return formattedString.ToString();
        }

        /// <summary>
        /// Identity is the endpoint and cluster pair; Value is the changeable reading, and it is
        /// what CompareTo orders by.
        /// </summary>
        public class DeviceListSecondryAttributeValue : IEquatable<DeviceListSecondryAttributeValue>, IComparable<DeviceListSecondryAttributeValue>
        {
            public DeviceListSecondryAttributeValue(string endPoint, string clusterId)
            {
                this.EndPoint = endPoint;
                ClusterId = clusterId;
            }
            public string EndPoint { get; }

            public string ClusterId { get; }

            public string Value { get; set; }

            public int CompareTo(DeviceListSecondryAttributeValue other)
            {
                double thisNumber, otherNumber;
                if (double.TryParse(this.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out thisNumber) &&
                    double.TryParse(other.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out otherNumber))
                {
                    return thisNumber.CompareTo(otherNumber);
                }
                return this.Value.CompareTo(other.Value);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as DeviceListSecondryAttributeValue);
            }

            public bool Equals(DeviceListSecondryAttributeValue other)
            {
                return other != null &&
                       this.EndPoint == other.EndPoint &&
                       this.ClusterId == other.ClusterId;
            }

            public override int GetHashCode()
            {
                var hashCode = -1280962178;
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.EndPoint);
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.ClusterId);
                return hashCode;
            }

            /// <summary>
            /// EqualityComparer.Default checks for null on either side before calling Equals, so
            /// comparing with null does not throw.
            /// </summary>
            public static bool operator ==(DeviceListSecondryAttributeValue left, DeviceListSecondryAttributeValue right)
            {
                return EqualityComparer<DeviceListSecondryAttributeValue>.Default.Equals(left, right);
            }

            public static bool operator !=(DeviceListSecondryAttributeValue left, DeviceListSecondryAttributeValue right)
            {
                return !(left == right);
            }
        }
    }
}
