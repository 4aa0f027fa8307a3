/*
 * Names the environment and its channel as read-only strings.
 */
namespace ZenriDex.Data
{
    public interface IEnvironmentSettings
    {
        string Channel { get; }

        string EnvironmentName { get; }
    }
}
