namespace ZenriDex.PlatformInterfaces
{
    public enum ApplicationState
    {
        Active = 0,
        Inactive = 1,
        Background = 2,
    }
    /// <summary>
    /// Interface for getting the current application state
    /// </summary>
    public interface IGetApplicationState
    {
        ApplicationState GetState();
    }
}
