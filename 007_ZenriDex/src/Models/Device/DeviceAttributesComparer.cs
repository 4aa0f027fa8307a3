/*
 * Orders attribute keys by their position in ControlModelBase.ControlsPriorityCollection; keys it
 * lacks get IndexOf -1 and sort first.
 */
using ZenriDex.Views.UserControls.ClusterSupport;
using System;
using System.Collections.Generic;

namespace ZenriDex.Models.Device
{
    public class DeviceAttributesComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return ControlModelBase.ControlsPriorityCollection.IndexOf(x).CompareTo(ControlModelBase.ControlsPriorityCollection.IndexOf(y));
        }
    }
}
