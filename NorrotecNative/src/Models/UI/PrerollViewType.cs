/*
 * Preroll view types; Splash is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum PrerollViewType
    {
        Splash,
        ImageViewer,
        WebViewer
    }
}
