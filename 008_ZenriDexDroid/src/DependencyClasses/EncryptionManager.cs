/*
 * Hashes with MD5 and returns lowercase hex. Encrypt digests the UTF-8 bytes of a string,
 * ComputeChecksum digests a file's contents, and both give 32 characters.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.Droid.DependencyClasses
{
    public class EncryptionManager : IEncryptionManager
    {
        public string Encrypt(string str)
        {
            MD5 md5 = MD5.Create();
            var data = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            var s = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits, so byte 10 becomes "0a".
                s.Append(data[i].ToString("x2"));
            }
            return s.ToString();
        }

        public string ComputeChecksum(string filePath)
        {
            var md5 = MD5.Create();
            byte[] hash;

            // Only FileNotFoundException is caught: it is logged as a warning and the method
            // returns null, while other IO errors reach the caller.
            try
            {
                using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    hash = md5.ComputeHash(fileStream);
                }
            }
            catch (FileNotFoundException notFoundException)
            {
                hash = null;

                DependencyService.Get<ILogManager>().GetLog().Warn(notFoundException.ToString(), LogsToWrite.ConfigurationError, "ComputeChecksum");
            }

            if (hash != null)
            {
                var s = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    s.Append(hash[i].ToString("x2"));
                }

                return s.ToString();
            }

            return null;
        }
    }
}
