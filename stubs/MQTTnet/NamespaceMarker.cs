// Stand-in for the MQTTnet library (served only for net8.0+): the code only names the
// MQTTnet.Protocol namespace in a using line.
namespace MQTTnet.Protocol
{
    // Keeps the namespace a using line names.
    static class NamespaceMarker
    {
    }
}
