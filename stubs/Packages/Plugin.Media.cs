// Stand-in for the NuGet package Xam.Plugin.Media (Plugin.Media: take or pick a photo), which no
// registry here serves. It keeps the members NorrotecNative calls. The photo the camera or the
// gallery returns is the file the device stand-in was handed (CrossMedia.NextPhotoPath, set by the
// device's `photo FILE`); none means the user cancelled. Like the plugin on the phone, the photo is
// copied into the app's own folder (taken photos under files/Pictures/<Directory>, picked ones in
// the cache) and a taken photo is scaled down to MaxWidthHeight when asked to.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using SkiaSharp;
using Xamarin.Essentials;

namespace Plugin.Media.Abstractions
{
    public enum CameraDevice
    {
        Rear,
        Front
    }

    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full,
        Custom,
        MaxWidthHeight
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }

        public string Name { get; set; }

        public CameraDevice DefaultCamera { get; set; }

        public bool SaveToAlbum { get; set; }

        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;

        public int? MaxWidthHeight { get; set; }

        public bool RotateImage { get; set; } = true;

        public bool SaveMetaData { get; set; } = true;
    }

    public sealed class MediaFile : IDisposable
    {
        bool _isDisposed;

        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(null);

            return File.OpenRead(Path);
        }

        /// <summary>The photo as stored; the device's photos come upright.</summary>
        public Stream GetStreamWithImageRotatedForExternalStorage()
        {
            return GetStream();
        }

        public void Dispose()
        {
            _isDisposed = true;
        }
    }

    public interface IMedia
    {
        bool IsCameraAvailable { get; }

        bool IsTakePhotoSupported { get; }

        bool IsPickPhotoSupported { get; }

        Task<bool> Initialize();

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

        Task<MediaFile> PickPhotoAsync();
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new DeviceMedia();

        /// <summary>The file the next photo taken or picked is (set by the device); used once.</summary>
        public static string NextPhotoPath { get; set; }

        internal static string TakeNextPhoto()
        {
            var path = NextPhotoPath;
            NextPhotoPath = null;
            return !string.IsNullOrWhiteSpace(path) && File.Exists(path) ? path : null;
        }
    }

    /// <summary>The phone's camera and gallery: it has both.</summary>
    internal sealed class DeviceMedia : IMedia
    {
        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            if (options == null)
                throw new ArgumentNullException(nameof(options));

            var photo = CrossMedia.TakeNextPhoto();
            if (photo == null)
                return Task.FromResult<MediaFile>(null);

            var folder = Path.Combine(FileSystem.AppDataDirectory, "Pictures", options.Directory ?? string.Empty);
            var name = string.IsNullOrWhiteSpace(options.Name) ? "IMG_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".jpg" : options.Name;
            var path = UniquePath(folder, name);
            File.Copy(photo, path);

            if (options.PhotoSize == PhotoSize.MaxWidthHeight && options.MaxWidthHeight.HasValue)
                ScaleDown(path, options.MaxWidthHeight.Value);

            return Task.FromResult(new MediaFile(path));
        }

        public Task<MediaFile> PickPhotoAsync()
        {
            var photo = CrossMedia.TakeNextPhoto();
            if (photo == null)
                return Task.FromResult<MediaFile>(null);

            var path = UniquePath(FileSystem.CacheDirectory, Path.GetFileName(photo));
            File.Copy(photo, path);
            return Task.FromResult(new MediaFile(path));
        }

        /// <summary>name, or name_1, name_2 … when the folder has it already.</summary>
        static string UniquePath(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name);
            for (var i = 1; File.Exists(path); i++)
                path = Path.Combine(folder, Path.GetFileNameWithoutExtension(name) + "_" + i + Path.GetExtension(name));
            return path;
        }

        /// <summary>Scales the photo so that its longer side is at most maxWidthHeight pixels.</summary>
        static void ScaleDown(string path, int maxWidthHeight)
        {
            using (var bitmap = SKBitmap.Decode(path))
            {
                if (bitmap == null || Math.Max(bitmap.Width, bitmap.Height) <= maxWidthHeight)
                    return;

                var ratio = (double)maxWidthHeight / Math.Max(bitmap.Width, bitmap.Height);
                var info = new SKImageInfo(Math.Max(1, (int)Math.Round(bitmap.Width * ratio)), Math.Max(1, (int)Math.Round(bitmap.Height * ratio)));
                using (var scaled = bitmap.Resize(info, SKFilterQuality.High))
                using (var image = SKImage.FromBitmap(scaled))
                using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 90))
                using (var file = File.Create(path))
                {
                    data.SaveTo(file);
                }
            }
        }
    }
}
