/*
 * Declares a camera reason string and a callback for when access is granted.
 */
namespace Norrotec.Native.ViewModels
{
    public interface ICameraPermission
    {
        string CameraReason { get; }

        void AccessGranted();
    }
}
