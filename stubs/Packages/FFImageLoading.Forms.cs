// Stand-in for the NuGet packages Xamarin.FFImageLoading and Xamarin.FFImageLoading.Forms (image
// views that load their source and cache it), which no registry here serves. It keeps the members
// NorrotecNative calls: CachedImage (an Image with the Transformations, DownsampleToViewSize,
// ErrorCommand and FinishCommand the XAML sets), ITransformation and ImageSourceConverter.
// A CachedImage loads its source when the source is set (a file, an embedded resource named
// resource://…, a stream, or an http address on this machine) and then runs ErrorCommand when that
// fails and FinishCommand in either case, on the UI thread, as the real view does after loading.
// CachedImageRenderer.Init is Android-only and lives in stubs/Android.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using FFImageLoading.Work;
using Xamarin.Forms;

// The XAML names this namespace with assembly=FFImageLoading.Forms; this one assembly answers for it.
[assembly: XmlnsDefinition("clr-namespace:FFImageLoading.Forms;assembly=FFImageLoading.Forms", "FFImageLoading.Forms")]

namespace FFImageLoading.Work
{
    /// <summary>A change made to an image after loading (the Transformations of a CachedImage).</summary>
    public interface ITransformation
    {
    }
}

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        static readonly HttpClient s_http = new HttpClient();

        public static readonly BindableProperty TransformationsProperty = BindableProperty.Create(nameof(Transformations), typeof(List<ITransformation>), typeof(CachedImage), defaultValueCreator: _ => new List<ITransformation>());

        public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty ErrorCommandProperty = BindableProperty.Create(nameof(ErrorCommand), typeof(ICommand), typeof(CachedImage));

        public static readonly BindableProperty FinishCommandProperty = BindableProperty.Create(nameof(FinishCommand), typeof(ICommand), typeof(CachedImage));

        int _loading;

        public List<ITransformation> Transformations
        {
            get { return (List<ITransformation>)GetValue(TransformationsProperty); }
            set { SetValue(TransformationsProperty, value); }
        }

        public bool DownsampleToViewSize
        {
            get { return (bool)GetValue(DownsampleToViewSizeProperty); }
            set { SetValue(DownsampleToViewSizeProperty, value); }
        }

        /// <summary>Run with the exception when loading the source fails.</summary>
        public ICommand ErrorCommand
        {
            get { return (ICommand)GetValue(ErrorCommandProperty); }
            set { SetValue(ErrorCommandProperty, value); }
        }

        /// <summary>Run when loading the source has ended, whether it worked or not.</summary>
        public ICommand FinishCommand
        {
            get { return (ICommand)GetValue(FinishCommandProperty); }
            set { SetValue(FinishCommandProperty, value); }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == SourceProperty.PropertyName && Source != null)
                LoadSource(Source);
        }

        async void LoadSource(ImageSource source)
        {
            var loading = Interlocked.Increment(ref _loading);
            Exception error = null;
            try
            {
                var bytes = await ReadAsync(source).ConfigureAwait(false);
                if (bytes.Length == 0)
                    throw new InvalidDataException("The image is empty");
            }
            catch (Exception e)
            {
                error = e;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                // A newer source replaced this one while it was loading.
                if (loading != _loading)
                    return;

                if (error != null && ErrorCommand?.CanExecute(error) == true)
                    ErrorCommand.Execute(error);
                if (FinishCommand?.CanExecute(null) == true)
                    FinishCommand.Execute(null);
            });
        }

        static async Task<byte[]> ReadAsync(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file:
                    return File.ReadAllBytes(file.File);
                case StreamImageSource stream:
                    using (var data = await stream.Stream(CancellationToken.None).ConfigureAwait(false))
                    using (var memory = new MemoryStream())
                    {
                        await data.CopyToAsync(memory).ConfigureAwait(false);
                        return memory.ToArray();
                    }
                case UriImageSource uri when uri.Uri.Scheme == "resource":
                    return ReadResource(uri.Uri);
                case UriImageSource uri when uri.Uri.IsFile:
                    return File.ReadAllBytes(uri.Uri.LocalPath);
                case UriImageSource uri when uri.Uri.IsLoopback:
                    return await s_http.GetByteArrayAsync(uri.Uri).ConfigureAwait(false);
                case UriImageSource uri:
                    throw new HttpRequestException($"{uri.Uri.Host} is not reachable from this machine");
                default:
                    throw new NotSupportedException($"{source.GetType().Name} is not a source this view loads");
            }
        }

        /// <summary>resource://Name: the embedded resource of that name in the app's assemblies.</summary>
        static byte[] ReadResource(Uri uri)
        {
            var name = uri.OriginalString.Substring("resource://".Length).Split('?')[0];
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                using (var stream = assembly.GetManifestResourceStream(name))
                {
                    if (stream == null)
                        continue;

                    using (var memory = new MemoryStream())
                    {
                        stream.CopyTo(memory);
                        return memory.ToArray();
                    }
                }
            }

            throw new FileNotFoundException($"No embedded resource named {name}");
        }
    }

    /// <summary>
    /// Reads an image source from text: file:// and plain paths give files, http(s) and
    /// resource:// (an embedded resource) addresses give address sources.
    /// </summary>
    public class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;

            if (Uri.TryCreate(value, UriKind.Absolute, out var uri))
                return uri.IsFile ? ImageSource.FromFile(uri.LocalPath) : ImageSource.FromUri(uri);

            return ImageSource.FromFile(value);
        }
    }
}
