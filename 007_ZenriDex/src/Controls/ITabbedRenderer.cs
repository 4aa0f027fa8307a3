/*
 * Lets shared code push a badge count to a tabbed renderer.
 */
namespace ZenriDex.Controls
{
    public interface ITabbedRenderer
    {
        void UpdateBadgeCount(int badgeCount);
    }
}
