/*
 * Declares email/password login and Facebook login, each returning an ItemResult with the
 * UserSlim; the Facebook form also carries an ExternalLogin.
 */
using System.Threading.Tasks;
using Norrotec.SDK;
using UserSlim = Norrotec.SDK.Models.UserSlim;
using ExternalLogin = Norrotec.SDK.Models.ExternalLogin;

namespace Norrotec.Native
{
    public interface INorrotecCloud
    {
        Task<ItemResult<UserSlim>> LoginAsync(string email, string password, string promotion = "");

        Task<ItemResult<UserSlim, ExternalLogin>> LoginFacebookAsync(string access_token);
    }
}
