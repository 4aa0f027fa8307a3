// Stand-in for the Acr.Collections library (not served here): the IsEmpty extension the code calls.
using System.Collections.Generic;
using System.Linq;

namespace Acr.Collections
{
    public static class EnumerableExtensions
    {
        public static bool IsEmpty<T>(this IEnumerable<T> en) => en == null || !en.Any();
    }
}
