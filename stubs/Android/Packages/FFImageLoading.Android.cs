// Stands in for the Android-only part of the FFImageLoading.Forms package
// (FFImageLoading.Forms.Platform.CachedImageRenderer.Init): on Android it registers the cached
// image renderer; images are the FFImageLoading stand-in in stubs/Packages.
namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        /// <summary>On Android this makes the renderer assembly load; nothing is drawn here.</summary>
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
