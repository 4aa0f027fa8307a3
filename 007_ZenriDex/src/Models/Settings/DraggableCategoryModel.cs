/*
 * Reorderable row for a landing page category, identified, compared and equated solely by Title.
 * Type and ClickedCommand notify on change, while Title does not.
 */
using System;
using static ZenriDex.Helper.Constants;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants.PageConstants;

namespace ZenriDex.Models.Settings
{
    public class DraggableCategoryModel : DragableItem, IComparable<DraggableCategoryModel>, IEquatable<DraggableCategoryModel>
    {
        #region Properties
        public string Title { get; set; }

        private Command clickedCommand;
        public Command ClickedCommand
        {
            get => clickedCommand;
           set => SetProperty(ref clickedCommand, value);
        }

        private LandingPageCategory _type;
        public LandingPageCategory Type
        {
            get => _type;
            set
            {
                _type = value;
                OnPropertyChanged(nameof(Type));
            }
        }
        #endregion
        #region Implemented Interfaces

        #region IComparable

        /// <summary>
        /// Orders by Title using culture-sensitive string comparison; for example, "Lights" against
        /// "Blinds" gives a positive result. Two null Titles return 0, but a null Title on this
        /// side only, or a null other, throws.
        /// </summary>
        public int CompareTo(DraggableCategoryModel other)
        {
            if (this.Title == other.Title) return 0;
            return this.Title.CompareTo(other.Title);
        }

        #endregion
        #region IEquatable

        /// <summary>
        ///     Indicates whether the current object is equal to another object of the same type by comparing the Title.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        ///     true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(DraggableCategoryModel other)
        {
            // Exact ordinal Title match. A null Title here or a null other throws.
            if (this.Title.Equals(other.Title))
                return true;
            return false;
        }
        #endregion

        #endregion
    }
}
