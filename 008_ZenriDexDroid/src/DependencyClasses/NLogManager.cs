/*
 * Each construction sets up NLog to send every logger's output, from Trace level upward, to the
 * console; GetLog then hands out named ILogger wrappers.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;
using NLog;
using NLog.Targets;
using ZenriDex.Data.Configuration;
using ZenriDex.PlatformInterfaces;
using ILogger = ZenriDex.PlatformInterfaces.ILogger;
using Xamarin.Forms;

namespace ZenriDex.Droid.DependencyClasses
{
    public class NLogManager : ILogManager
    {
        public NLogManager()
        {
            var logConfiguration = new NLog.Config.LoggingConfiguration();

            // sends the logs to console output
            var debugTarget = new ConsoleTarget();
            logConfiguration.AddTarget("console", debugTarget);

            var ruleConsole = new NLog.Config.LoggingRule("*", LogLevel.Trace, debugTarget);
            logConfiguration.LoggingRules.Add(ruleConsole);

            // Assigning the global configuration replaces any earlier one, so each new NLogManager
            // resets NLog to this console-only setup.
            LogManager.Configuration = logConfiguration;
        }

        /// <summary>
        /// callerFilePath is filled by CallerFilePath, so it holds the calling source file's path
        /// unless a value is passed. Text up to the last '/' is dropped, so "x/Foo.cs" becomes
        /// "Foo.cs".
        /// </summary>
        public ILogger GetLog([CallerFilePath] string callerFilePath = "")
        {
            var fileName = callerFilePath;

            if (fileName.Contains("/"))
            {
                fileName = fileName[(fileName.LastIndexOf("/") + 1)..];
            }
            return new NLogLogger(LogManager.GetLogger(fileName));
        }
    }
}
