/*
 * A plain holder for one segment's title, used by SegmentedButtonGroup.
 */
namespace ZenriDex.Controls
{
    public class SegmentedButton
    {
        public string Title { get; set; }

        public SegmentedButton()
        {
        }
    }
}
