// Stand-in for the NuGet package Xamarin.FFImageLoading.Svg.Forms (an image view for SVG sources),
// which no registry here serves. SvgCachedImage is a CachedImage (FFImageLoading.Forms.cs): it
// loads its source the same way and runs the same ErrorCommand / FinishCommand.
using FFImageLoading.Forms;
using Xamarin.Forms;

// The XAML names this namespace with assembly=FFImageLoading.Svg.Forms; this one assembly answers for it.
[assembly: XmlnsDefinition("clr-namespace:FFImageLoading.Svg.Forms;assembly=FFImageLoading.Svg.Forms", "FFImageLoading.Svg.Forms")]

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
