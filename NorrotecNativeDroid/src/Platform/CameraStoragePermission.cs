/*
 * Xamarin.Essentials permission type that requests camera, external storage read and external
 * storage write at runtime, together in one request.
 */
using Android;
using Xamarin.Essentials;

namespace Norrotec.Native.Droid.Platform
{
    public class CameraStoragePermission : Permissions.BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            new(string, bool)[]
            {
                (Manifest.Permission.Camera, true),
                (Manifest.Permission.ReadExternalStorage, true),
                (Manifest.Permission.WriteExternalStorage, true),
            };
    }
}
