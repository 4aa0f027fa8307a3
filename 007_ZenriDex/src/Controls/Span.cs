/*
 * Defines a rounded-corner choice enum and an immutable clickable text span. The span carries its
 * text, an arbitrary tag, a click callback and a DefautText value, and the event args hand a
 * clicked span to that callback.
 */
using System;
namespace ZenriDex.Controls
{
    public enum DALROFENRoundedCorners
    {
        left,
        right,
        all,
        none
    }
}

namespace ZenriDex.Controls.Models
{
    public class Span
    {
        public delegate void SpanSelectedHandler(object sender, SpanClickEventArgs eventArgs);

        /// <summary>
        /// Every value is fixed here, because all four properties are get-only.
        /// </summary>
        public Span(string text, object tag, SpanSelectedHandler onSpanClick, string defaultText)
        {
            Text = text;
            Tag = tag;
            OnSpanClick = onSpanClick;
            DefautText = defaultText;
        }

        public string Text { get; }

        public object Tag { get; }

        public SpanSelectedHandler OnSpanClick { get; }

        public string DefautText { get; }

        /// <summary>
        /// The collection the span was last added to.
        /// </summary>
        public SpanTextCollection SpanTextCollection { get; set; }
    }

    public class SpanClickEventArgs : EventArgs
    {
        public SpanClickEventArgs(Span span)
        {
            Span = span;
        }

        public Span Span { get; }
    }
}
