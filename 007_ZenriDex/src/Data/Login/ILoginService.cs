/*
 * Declares cookie-based authentication, logout, access to the stored LoginResponse and a token
 * refresh request, on top of IBaseService.
 */
using System.Net;
using System.Threading.Tasks;
using ZenriDex.Models.Responses;
using ZenriDex.Data.Common;

namespace ZenriDex.Data.Login
{
	public interface ILoginService : IBaseService
	{
        Task<LoginResponse> Authenticate(Cookie cookie);
		void Logout ();
	    LoginResponse GetLoginResponse();
	    void RefreshTokenIfPossible();
    }
}
