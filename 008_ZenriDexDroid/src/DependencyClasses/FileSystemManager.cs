/*
 * Wraps System.IO calls for copying, locating, testing and deleting files, and writes a caller's
 * stream to a path. Writes go through one static lock shared by all instances. The passed stream
 * is always closed and disposed when the write ends, whether it succeeds or throws.
 */
using System;
using System.IO;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.Droid.DependencyClasses
{
    public class FileSystemManager : IFileSystemManager
    {
        private static readonly object padlock = new object();

        public void CopyFile(string sourceFileLocation, string destinationFileLocation, bool overwrite = true)
        {
            File.Copy(sourceFileLocation, destinationFileLocation, overwrite);
        }

        /// <summary>
        /// Joins the name onto the Personal special folder; nothing is created, so the file need
        /// not exist.
        /// </summary>
        public string GetFileLocationInApplicationPrivateDir(string destinationFilename)
        {
            return Path.Combine( Environment.GetFolderPath(Environment.SpecialFolder.Personal), destinationFilename);
        }

        public void WriteStreamToFile(Stream stream, string destinationFileLocation)
        {
            // Any existing file is removed before the lock is taken, then FileMode.Create writes
            // the file afresh.
            if (File.Exists(destinationFileLocation)) File.Delete(destinationFileLocation);

            try
            {
                lock (padlock)
                {

                    using (var fileStream = new FileStream(destinationFileLocation, FileMode.Create))
                    {
                        stream.CopyTo(fileStream);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged with its stack trace and then rethrown unchanged.
                DependencyService.Get<ILogManager>()
                    .GetLog()
                    .Error(ex.StackTrace, LogsToWrite.Connection, nameof(WriteStreamToFile));
                throw;
            }
            finally
            {
                stream.Close();
                stream.Dispose();
            }
        }

        public bool FileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        public void DeleteFile(string filePath)
        {
            File.Delete(filePath);
        }
    }
}
