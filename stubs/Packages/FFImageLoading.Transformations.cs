// Stand-in for the NuGet package Xamarin.FFImageLoading.Transformations, which no registry here
// serves: the transformations NorrotecNative sets on its CachedImages, as holders of their
// properties (the device stand-in draws no images).
using FFImageLoading.Work;
using Xamarin.Forms;

// The XAML names this namespace with assembly=FFImageLoading.Transformations; this one assembly answers for it.
[assembly: XmlnsDefinition("clr-namespace:FFImageLoading.Transformations;assembly=FFImageLoading.Transformations", "FFImageLoading.Transformations")]

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
    }

    public class RoundedTransformation : ITransformation
    {
        public double Radius { get; set; }

        public double CropWidthRatio { get; set; } = 1d;

        public double CropHeightRatio { get; set; } = 1d;
    }

    public class TintTransformation : ITransformation
    {
        public string HexColor { get; set; }

        public bool EnableSolidColor { get; set; }
    }
}
