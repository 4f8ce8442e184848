using Xamarin.Forms;

namespace Norrotec.Native.Controls
{
    /// <summary>
    /// CarouselView whose Android renderer stretches every item to the carousel's full height.
    /// </summary>
    public class CustomCarouselView : CarouselView
    {
    }
}
