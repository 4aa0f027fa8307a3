/*
 * Renders a ClickableLabel as a TextView showing the text of its spans one after another (a space before a
 * span starting with a letter or digit where the text so far ends in none). A span with a click handler is a ClickableSpan on its part of the text,
 * which a tap reaches through LinkMovementMethod and which calls the span's OnSpanClick. A new Spans list is
 * shown in place of the old one.
 */
using System.ComponentModel;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Controls;
using ZenriDex.Controls.Models;
using ZenriDex.Droid.Lib.CustomRenderers;
using Span = ZenriDex.Controls.Models.Span;

[assembly: ExportRenderer(typeof(ClickableLabel), typeof(ClickableLabelRenderer))]
namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class ClickableLabelRenderer : ViewRenderer<ClickableLabel, TextView>
    {
        public ClickableLabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ClickableLabel> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new TextView(Context) { MovementMethod = LinkMovementMethod.Instance });
            }
            if (e.NewElement != null)
            {
                SetSpans();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == ClickableLabel.SpansProperty.PropertyName)
            {
                SetSpans();
            }
        }

        private void SetSpans()
        {
            var spans = Element.Spans?.Cast<Span>().ToList() ?? new System.Collections.Generic.List<Span>();
            var text = new StringBuilder();
            var starts = new int[spans.Count];
            for (int i = 0; i < spans.Count; i++)
            {
                if (text.Length > 0 && spans[i].Text.Length > 0 && !char.IsWhiteSpace(text[text.Length - 1]) && char.IsLetterOrDigit(spans[i].Text[0]))
                {
                    text.Append(' ');
                }
                starts[i] = text.Length;
                text.Append(spans[i].Text);
            }

            var spannable = new SpannableString(text.ToString());
            for (int i = 0; i < spans.Count; i++)
            {
                if (spans[i].OnSpanClick != null)
                {
                    spannable.SetSpan(new SpanClick(spans[i]), starts[i], starts[i] + spans[i].Text.Length, SpanTypes.ExclusiveExclusive);
                }
            }
            Control.TextFormatted = spannable;
        }

        private class SpanClick : ClickableSpan
        {
            private readonly Span span;

            public SpanClick(Span span)
            {
                this.span = span;
            }

            public override void OnClick(Android.Views.View widget)
            {
                span.OnSpanClick(span, new SpanClickEventArgs(span));
            }
        }
    }
}
