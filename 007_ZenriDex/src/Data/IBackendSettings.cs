/*
 * Groups authentication and environment settings with a web-socket URL, a keep-alive interval and
 * a request timeout.
 */
namespace ZenriDex.Data
{
    using System;

    public interface IBackendSettings
    {
        IAuthenticationSettings AuthenticationSettings { get; }

        IEnvironmentSettings EnvironmentSettings { get; }

        TimeSpan KeepAliveTimer { get; }

        TimeSpan RequestTimeout { get; }

        string WebSocketUrl { get; }
    }
}
