/*
 * Orders views for layout by the layout priority of their ControlModelBase binding contexts, and
 * puts views whose context is not such a model ahead of every view whose context is.
 */
using ZenriDex.Views.UserControls.ClusterSupport;
using ZenriDex.Views.UserControls.ClusterSupport.SliderControl;
using ZenriDex.Views.UserControls.ClusterSupport.SwitchControl;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ZenriDex
{
    class ControlLayoutPriorityComparer : Comparer<View>
    {
        public override int Compare(View x, View y)
        {
            if(x.BindingContext is ControlModelBase && y.BindingContext is ControlModelBase)
            {
                return ((ControlModelBase)x.BindingContext).GetLayoutPriority().CompareTo(((ControlModelBase)y.BindingContext).GetLayoutPriority());
            } 
            else if (!(x.BindingContext is ControlModelBase))
            {
                // Here x has no model. It sorts before a y that has one, and two views without a
                // model (null contexts included, since `is` fails on null) compare equal.
                return (y.BindingContext is ControlModelBase) ? -1 : 0;
            } 
            else
            {
                return 1;
            }
        }
    }
}
