/*
 * Loading animation states; none is 0, so it is the default value.
 */
namespace Norrotec.Native.Controls.Animations
{
    public enum LoadingAnimationState
    {
        none,
        start,
        stop,
        error,
        success
    }
}
