/*
 * Declares the sign-in providers and the Apple credential states; email and Authorized are 0, so
 * they are the defaults.
 */
using Realms;
using Norrotec.SDK.Models;

namespace Norrotec.Native.Models.App
{
    public enum AuthProvider
    {
        email,
        facebook,
        apple
    }

    public enum AppleSignInCredentialState
    {
        Authorized,
        Revoked,
        NotFound,
        Unknown,
    }
}
