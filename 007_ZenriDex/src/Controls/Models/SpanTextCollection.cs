/*
 * An observable list of Span items with a fixed Tag object, where every Span added keeps a
 * back-reference to the collection that holds it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZenriDex.Controls.Models
{
    public class SpanTextCollection : ObservableCollection<Span>
    {
        public object Tag { get; }

        public SpanTextCollection(object Tag)
        {
            this.Tag = Tag;
        }

        /// <summary>
        /// The base constructor copies the spans without going through InsertItem, so this loop
        /// sets their back-reference instead.
        /// </summary>
        public SpanTextCollection(object Tag, IEnumerable<Span> spans) : base(spans)
        {
            this.Tag = Tag;

            foreach (Span span in spans)
            {
                span.SpanTextCollection = this;
            }
        }

        /// <summary>
        /// Runs for Add and Insert alike, so items added after construction also get the
        /// back-reference before they enter the list.
        /// </summary>
        protected override void InsertItem(int index, Span item)
        {
            item.SpanTextCollection = this;
            base.InsertItem(index, item);
        }
    }
}
