/*
 * Declares one call that hides the keyboard and unfocuses, returning a bool.
 */
namespace Norrotec.Native.Helpers
{
    public interface IKeyboardHelper
    {
        bool HideKeyboardAndUnfocus();
    }
}
