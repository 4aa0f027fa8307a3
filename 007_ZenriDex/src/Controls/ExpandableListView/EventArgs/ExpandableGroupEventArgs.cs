/*
 * Event data that carries one expandable group; the group stays settable after construction, so
 * handlers can read or replace it.
 */
using System;
using ZenriDex.Controls.ExpandableListView.Abstractions;

namespace ZenriDex.Controls.ExpandableListView.EventArgs
{
    public class ExpandableGroupEventArgs : System.EventArgs
    {
        public IExpandableGroup SelectedGroup { get; set; }

        public ExpandableGroupEventArgs(IExpandableGroup selectedGroup)
        {
            SelectedGroup = selectedGroup;
        }
    }
}
