namespace ZenriDex.PlatformInterfaces
{
    /// <summary>
    /// Interface for Getting the app version
    /// </summary>
    public interface IAppVersion
    {
        string GetVersion();
        int GetBuild();
    }
}
