/*
 * Works out which tappable spans of a formatted label a touch point hits, so span-level gesture
 * recognizers receive the tap. It returns null when the label has no spans. Otherwise it collects
 * every span that has at least one recognizer and whose region contains the point, or every such
 * span if the point is empty. When several match a real point, it narrows the result to one span.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.Controls
{
    public class CustomLabel : Label
    {
        public CustomLabel()
        {

        }

        public override IList<GestureElement> GetChildElements(Point point)
        {
            // A null return, not an empty list, is what callers get for plain text or an empty
            // span list.
            if ((FormattedText?.Spans == null) || (FormattedText?.Spans.Count == 0))
            {
                return null;
            }

            var returnElements = new List<GestureElement>();
            for (var i = 0; i < FormattedText.Spans.Count; i++)
            {
                var span = FormattedText.Spans[i];
                if (span.GestureRecognizers.Count > 0)
                {
                    var region = ((ISpatialElement)span).Region;
                    if (region.Contains(point) || point.IsEmpty)
                    {
                        returnElements.Add(span);
                    }
                }
            }

            // Regions of neighbouring spans can overlap, so more than one span can match. The loop
            // walks from the last match back to the first and returns the first one whose deflated
            // region still holds the point. If none does, every match is returned.
            if (!point.IsEmpty && returnElements.Count > 1)
            {
                for (var i = returnElements.Count - 1; i >= 0; i--)
                {
                    var region = ((ISpatialElement)returnElements[i]).Region;
                    region = region.Deflate();
                    if(region.Contains(point))
                    {
                        return new List<GestureElement>() { returnElements[i] };
                    }
                }
            }

            return returnElements;
        }
    }
}
