/*
 * Declares platform file operations: copying (overwriting by default), resolving names inside the
 * app's private directory, writing streams, existence checks and deletion.
 */
using System.IO;

namespace ZenriDex.PlatformInterfaces
{
	public interface IFileSystemManager
	{
	    void CopyFile(string sourceFileLocation, string destinationFileLocation, bool overwrite = true);

	    string GetFileLocationInApplicationPrivateDir(string fileName);

	    void WriteStreamToFile(Stream stream, string destinationFileLocation);

        bool FileExists(string filePath);

        void DeleteFile(string filePath);
	}
}
