/*
 * Reorderable row for a room. Identity is the Id when either side has one, and the Name only when
 * both Ids are null or empty; comparison follows the same rule.
 */
using System;
namespace ZenriDex.Models.Settings
{
    public class RoomsDraggableModel : DragableItem, IComparable<RoomsDraggableModel>, IEquatable<RoomsDraggableModel>
    {

        #region Properties

        public string Id {get;set;}
        
        private string _name;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        private string _icon;
        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        /// <summary>
        /// Separators are shown by default until a caller turns one off.
        /// </summary>
        private bool _separatorVisible = true;
        public bool SeparatorVisible
        {
            get => _separatorVisible;
            set => SetProperty(ref _separatorVisible, value);
        }

        private bool _selected;
        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }
        #endregion
       
        #region Implemented Interfaces

        #region IComparable

        /// <summary>
        /// With no Id on either side, Names are ordered by string.Compare, which places null first,
        /// so "Attic" comes before "Kitchen". If the Ids differ, Id.CompareTo decides. That throws
        /// when this Id is null, and an empty Id sorts before any non-empty one.
        /// </summary>
        public int CompareTo(RoomsDraggableModel other)
        {
            if (string.IsNullOrEmpty(Id) && string.IsNullOrEmpty(other.Id))
                return string.Compare(Name, other.Name);
            if (!string.Equals(other.Id, Id))
                return Id.CompareTo(other.Id);
            return 0;
        }
        #endregion
        #region IEquatable

        /// <summary>
        ///     Indicates whether the current object is equal to another object of the same type by comparing the Id,
        ///     or the Name when neither has an Id.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        ///     true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(RoomsDraggableModel other)
        {
            // Id comparison here is ordinal and case-sensitive. A null Id on this side facing an
            // Id on the other throws.
            if (string.IsNullOrEmpty(Id) && string.IsNullOrEmpty(other.Id))
                return string.Equals(Name, other.Name);
            return Id.Equals(other.Id);
        }
        #endregion

        #endregion

    }
}
