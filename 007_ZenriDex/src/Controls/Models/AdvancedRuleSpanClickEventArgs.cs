/*
 * Event data that carries the Span a click on a rule span refers to.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.Models
{
    public class AdvancedRuleSpanClickEventArgs : EventArgs
    {
        public Span Span { get; }

        public AdvancedRuleSpanClickEventArgs(Span span)
        {
            this.Span = span;
        }
    }
}
