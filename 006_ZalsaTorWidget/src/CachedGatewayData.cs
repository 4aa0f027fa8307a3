/*
 * Read-only snapshot of one gateway's id, name, kind, status and smart mode as plain strings, set
 * through the constructor and not changed afterwards.
 */
namespace ZalsaTor.Widget
{
    public class CachedGatewayData
    {
        public CachedGatewayData(string id, string name, string kind, string status, string smartMode)
        {
            Id = id;
            Name = name;
            Kind = kind;
            Status = status;
            SmartMode = smartMode;
        }

        public string Id { get; }

        public string Kind { get; }

        public string Name { get; }

        public string SmartMode { get; }

        public string Status { get; }
    }
}
