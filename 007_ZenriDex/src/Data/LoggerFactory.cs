/*
 * Supplies loggers to the app through the Xamarin DependencyService registration. One
 * Serilog-backed factory is created on first use and writes every level, down to Verbose, to the
 * console.
 */
using Serilog;
using Serilog.Core;
using Serilog.Extensions.Logging;
using System;
using Microsoft.Extensions.Logging;
using ZenriDex.Data;

[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Data.LoggerFactory))]
namespace ZenriDex.Data
{
    public class LoggerFactory : ILoggerFactory
    {
        #region Public Methods

        /// <summary>
        /// Every logger comes from the single lazily created factory, so all of them share its
        /// configuration.
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<T> CreateLogger<T>()
        {
            return LoggerFactoryLazy.Value.CreateLogger<T>();
        }

        #endregion

        #region Protected Properties

        protected Lazy<Microsoft.Extensions.Logging.ILoggerFactory> LoggerFactoryLazy { get; } = new Lazy<Microsoft.Extensions.Logging.ILoggerFactory>(() =>
        {
            return new SerilogLoggerFactory(new LoggerConfiguration()
                .MinimumLevel.Verbose()
                .WriteTo.Console()
                .CreateLogger());
        });

        #endregion
    }
}
