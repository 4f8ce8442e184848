/*
 * Android side of the Apple sign-in service: it always reports the service as unavailable. It
 * returns a Revoked credential state and an empty AppleAccount through completed tasks, so shared
 * code can call it without platform checks.
 */
using Norrotec.Native.Core;
using System.Threading.Tasks;

namespace Norrotec.Native.Droid.Core
{
    public class AppleSignInServiceAndroid : IAppleSignInService
    {
        public AppleSignInServiceAndroid()
        {
        }

        public bool IsAvailable => false;

        public Task<Norrotec.Native.Models.App.AppleSignInCredentialState> GetCredentialStateAsync(string userId)
        {
            return CoreUtility.ExecuteFunction("AppleSignInServiceAndroid.GetCredentialStateAsync", () =>
            {
                return Task.FromResult(Norrotec.Native.Models.App.AppleSignInCredentialState.Revoked);
            });
        }

        public Task<Norrotec.Native.Models.AppleAccount> SignInAsync()
        {
            return CoreUtility.ExecuteFunction("AppleSignInServiceAndroid.SignInAsync", () =>
            {
                // The account is a newly constructed, unpopulated instance rather than null.
                return Task.FromResult(new Norrotec.Native.Models.AppleAccount());
            });
        }
    }
}
