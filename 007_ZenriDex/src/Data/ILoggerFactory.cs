/*
 * Creates a typed Microsoft.Extensions.Logging ILogger for type T.
 */
namespace ZenriDex.Data
{
    using Microsoft.Extensions.Logging;

    public interface ILoggerFactory
    {
        ILogger<T> CreateLogger<T>();
    }
}
