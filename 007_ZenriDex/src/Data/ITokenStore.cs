/*
 * Extends ITokenProvider with asynchronous setters for each token and a synchronous ClearTokens.
 */
namespace ZenriDex.Data
{
    using System.Threading.Tasks;

    public interface ITokenStore : ITokenProvider
    {
        void ClearTokens();

        Task SetRefreshTokenAsync(string refreshToken);

        Task SetTokenAsync(string token);
    }
}
