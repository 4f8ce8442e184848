/*
 * Declares Apple sign-in: a synchronous availability flag, an async credential-state lookup by
 * user id that returns the four-member AppleSignInCredentialState, and an async sign-in that
 * returns an AppleAccount.
 */
using System.Threading.Tasks;
using Norrotec.Native.App;
using Norrotec.Native.ViewModels;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Helpers;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using Norrotec.Native.Models;
using Norrotec.Native.Models.App;

namespace Norrotec.Native
{
    public interface IAppleSignInService
    {
        bool IsAvailable { get; }

        Task<AppleSignInCredentialState> GetCredentialStateAsync(string userId);

        Task<AppleAccount> SignInAsync();
    }
}
