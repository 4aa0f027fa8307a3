/*
 * Contract of AppUpdate: picks the versioning policy that applies to this app version and shows
 * the update dialog when an update is needed.
 */
using ZenriDex.Models.Responses;

namespace ZenriDex.Helper
{
    public interface IAppUpdate
    {
        (VersioningPolicy versioningPolicy, bool isOptionalUpdate, bool isUpdateNeeded) GetValidVersioningPolicy();

        string GetNewVersionInfo();

        bool CheckForUpdate();
    }
}
