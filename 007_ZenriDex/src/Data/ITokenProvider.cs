/*
 * Supplies the access token and refresh token asynchronously as strings.
 */
namespace ZenriDex.Data
{
    using System.Threading.Tasks;

    public interface ITokenProvider
    {
        Task<string> GetRefreshTokenAsync();

        Task<string> GetTokenAsync();
    }
}
