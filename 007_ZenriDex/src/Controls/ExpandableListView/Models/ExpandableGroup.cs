/*
 * An observable collection of items that also acts as a group, with an identifier and an expanded
 * flag whose changes raise property-change notifications through the collection's own
 * PropertyChanged event.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using ZenriDex.Controls.ExpandableListView.Abstractions;

namespace ZenriDex.Controls.ExpandableListView.Models
{
    public class ExpandableGroup<T> : ObservableCollection<T>, IExpandableGroup
    {
        private bool _isExpanded;

        public Guid Id { get; set; }

        public bool IsExpanded
        {
            get => _isExpanded;

            set
            {
                // Equal values return early, so setting the current state again raises no
                // notification.
                if (IsExpanded == value)
                {
                    return;
                }

                _isExpanded = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsExpanded)));
            }
        }

        public ExpandableGroup(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Only Id is carried over: the new group holds no items and starts collapsed, because
        /// _isExpanded defaults to false.
        /// </summary>
        public virtual IExpandableGroup NewInstance()
        {
            return new ExpandableGroup<T>(Id);
        }
    }
}
