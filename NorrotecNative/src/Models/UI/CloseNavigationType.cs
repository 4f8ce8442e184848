/*
 * Close navigation types, page or modal; page is 0, the default.
 */
namespace Norrotec.Native.Models.UI
{
    public enum CloseNavigationType
    {
        page,
        modal,
    }
}
