/*
 * A subclass of Entry that adds no members, so it behaves as a plain Entry.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class AsciiKeyboardEntry : Entry
    {
        
    }
}
