/*
 * Adapts an NLog Logger, passed in and held for the instance's lifetime, to the app's ILogger
 * interface. It has one method per log level, each taking the text, a LogsToWrite category, the
 * caller name and format arguments.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using NLog;
using ZenriDex.PlatformInterfaces;
using ILogger = ZenriDex.PlatformInterfaces.ILogger;

namespace ZenriDex.Droid.DependencyClasses
{
    public class NLogLogger : ILogger
    {
        private Logger log;
        public NLogLogger(Logger log)
        {
            this.log = log;
        }
        /// <summary>
        /// CallerMemberName fills callerMemberName with the calling member's name when it is
        /// omitted. Because args follows it, callers passing args must pass a caller name first.
        /// </summary>
        public void Debug(string text, LogsToWrite internalLogLevel, [CallerMemberName] string callerMemberName = "", params object[] args)
        {
        }

        public void Error(string text, LogsToWrite internalLogLevel, [CallerMemberName] string callerMemberName = "", params object[] args)
        {
        }

        public void Fatal(string text, LogsToWrite internalLogLevel, [CallerMemberName] string callerMemberName = "", params object[] args)
        {
        }

        public void Info(string text, LogsToWrite internalLogLevel, [CallerMemberName] string callerMemberName = "", params object[] args)
        {
        }

        public void Trace(string text, LogsToWrite internalLogLevel, [CallerMemberName] string callerMemberName = "", params object[] args)
        {
        }

        public void Warn(string text, LogsToWrite internalLogLevel, [CallerMemberName] string callerMemberName = "", params object[] args)
        {
        }
    }
}
