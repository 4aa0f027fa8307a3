// Stand-in for the Xamarin.CommunityToolkit library (not served here): XCT.Init, and the namespaces
// that the code's using lines name without using any of their types.
namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>Nothing to set up: no part of this stand-in needs initialising.</summary>
        public static void Init()
        {
        }
    }
}

namespace Xamarin.CommunityToolkit.Behaviors
{
    // Keeps the namespace a using line names.
    static class NamespaceMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    // Keeps the namespace a using line names.
    static class NamespaceMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.ObjectModel
{
    // Keeps the namespace a using line names.
    static class NamespaceMarker
    {
    }
}
