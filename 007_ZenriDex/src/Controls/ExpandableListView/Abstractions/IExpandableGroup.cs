namespace ZenriDex.Controls.ExpandableListView.Abstractions
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;

    /// <summary>
    /// List Group
    /// </summary>
    public interface IExpandableGroup : IList, INotifyCollectionChanged
    {
        /// <summary>
        /// Gets or sets a unique identifier for this group.
        /// </summary>
        Guid Id { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is expanded.
        /// </summary>
        bool IsExpanded { get; set; }

        /// <summary>
        /// Creates a new instance of Group.
        /// </summary>
        /// <returns>The new instance of IExpandableGroup.</returns>
        IExpandableGroup NewInstance();
    }
}
