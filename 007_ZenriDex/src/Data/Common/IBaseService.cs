/*
 * Marks the services built on BaseService (they reach the backend through App.WebsocketManager).
 */
namespace ZenriDex.Data.Common
{
    public interface IBaseService
    {
    }
}
