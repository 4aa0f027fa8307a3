/*
 * Declares logging: ILogManager hands out an ILogger per source file, and ILogger offers six
 * severity levels from Trace to Fatal with one shared signature.
 */
using System.Runtime.CompilerServices;

namespace ZenriDex.PlatformInterfaces
{
    public interface ILogManager
    {
        /// <summary>
        /// CallerFilePath makes the compiler fill in the calling file's path when the argument is
        /// left out, so a bare GetLog() call yields a logger tied to its caller's file.
        /// </summary>
        ILogger GetLog([CallerFilePath]string callerFilePath = "");
    }

    public interface ILogger
    {
        /// <summary>
        /// groups defaults to LogsToWrite.Info and CallerMemberName fills in the calling method.
        /// Since callerMemberName sits before params args, a string placed right after groups binds
        /// to callerMemberName rather than args, so format arguments need explicit or named earlier
        /// parameters.
        /// </summary>
        void Trace(
            string text,
            LogsToWrite groups = LogsToWrite.Info,
            [CallerMemberName]string callerMemberName = "",
            params object[] args);

        void Debug(
            string text,
            LogsToWrite groups = LogsToWrite.Info,
            [CallerMemberName]string callerMemberName = "",
            params object[] args);

        void Info(
            string text,
            LogsToWrite groups = LogsToWrite.Info,
            [CallerMemberName]string callerMemberName = "",
            params object[] args);

        void Warn(
                  string text,
                  LogsToWrite groups = LogsToWrite.Info,
                  [CallerMemberName]string callerMemberName = "",
                  params object[] args);

        void Error(
                   string text,
                   LogsToWrite groups = LogsToWrite.Info,
                   [CallerMemberName]string callerMemberName = "",
                   params object[] args);

        void Fatal(
                   string text,
                   LogsToWrite groups = LogsToWrite.Info,
                   [CallerMemberName]string callerMemberName = "",
                   params object[] args);
    }
}
