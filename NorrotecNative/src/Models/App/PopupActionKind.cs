/*
 * Pop-up action kinds; confirmation is 0 and is the default.
 */
namespace Norrotec.Native.Models.App
{
    public enum PopupActionKind
    {
        confirmation,
        negative,
        permanent_negative
    }
}
