/*
 * Reorderable row for a smart widget in settings, carrying its title, image, cached device reports
 * and favourite flag. Ordering and equality use Id alone, and only SeparatorVisible raises change
 * notifications.
 */
using System;
using System.Collections.Generic;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Models.Settings
{
    public class SmartWidgetDraggableModel : DragableItem, IComparable<SmartWidgetDraggableModel>, IEquatable<SmartWidgetDraggableModel>
    {
        #region Properties
        public string Id { get; set; }

        public string Title { get; set; }

        public string ImageSource { get; set; }

        public List<DeviceReportDatum> CachedDevices { get; set; }
        public bool IsFavourite { get; set; }

        private bool _separatorVisible = true;
        public bool SeparatorVisible
        {
            get => _separatorVisible;
            set => SetProperty(ref _separatorVisible, value);
        }
        #endregion

        #region Implemented Interfaces

        #region IComparable

        /// <summary>
        /// Differing Ids are ordered by culture-sensitive Id.CompareTo; equal Ids, including two
        /// nulls, give 0. A null Id on this side facing a different Id throws.
        /// </summary>
        public int CompareTo(SmartWidgetDraggableModel other)
        {
            if (!string.Equals(other.Id, Id))
                return Id.CompareTo(other.Id);
            return 0;
        }
        #endregion
        #region IEquatable

        /// <summary>
        ///     Indicates whether the current object is equal to another object of the same type by comparing the Id.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        ///     true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(SmartWidgetDraggableModel other)
        {
            
                // Ordinal Id match; throws when this Id or other is null.
                return Id.Equals(other.Id);
        }
        #endregion

        #endregion

    }
}
