/*
 * Declares string encryption and a checksum computed over a file path.
 */
namespace ZenriDex.PlatformInterfaces
{
	public interface IEncryptionManager
	{
		string Encrypt(string str);

        string ComputeChecksum(string filePath);
	}
}
