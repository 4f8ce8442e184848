/*
 * Apple sign-in button styles; Black is 0, the default.
 */
namespace Norrotec.Native.Models.UI
{
    public enum AppleSignInButtonStyle
    {
        Black,
        White,
        WhiteOutline
    }
}
