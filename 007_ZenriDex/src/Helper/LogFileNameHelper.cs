/*
 * Names a log after the source file of the class that asks for it.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace ZenriDex.Helper
{
    public static class LogFileNameHelper
    {
        public static string GetExecutingClassFileName([CallerFilePath] string filePath = "")
        {
            return Path.GetFileNameWithoutExtension(filePath);
        }
    }
}
