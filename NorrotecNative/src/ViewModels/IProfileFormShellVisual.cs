/*
 * Declares two calls that show and hide a progress bar.
 */
namespace Norrotec.Native.ViewModels
{
    public interface IProfileFormShellVisual
    {
        void ShowProgressBar();

        void HideProgressBar();
    }
}
