// Stand-in for the Plugin.BluetoothLE library (not served here): the code only names its namespace
// in a using line.
namespace Plugin.BluetoothLE
{
    // Keeps the namespace a using line names.
    static class NamespaceMarker
    {
    }
}
