/*
 * A WebView that adds a bindable, one-way integer ZoomInLevel.
 */
using Xamarin.Forms;

namespace Norrotec.Native.Elements
{
    public class ZoomableWebView : WebView
    {
        /// <summary>
        /// ZoomInLevel is 3 on any view where it has not been set or bound to another value.
        /// </summary>
        public static readonly BindableProperty ZoomInLevelProperty = BindableProperty.Create(nameof(ZoomInLevel),
            typeof(int),
            typeof(ZoomableWebView),
            3,
            BindingMode.OneWay,
            null,
            new BindableProperty.BindingPropertyChangedDelegate(OnZoomInLevelPropertyChanged),
            null,
            null,
            null);

        public int ZoomInLevel
        {
            get { return (int)GetValue(ZoomInLevelProperty); }
            set { SetValue(ZoomInLevelProperty, value); }
        }

        static void OnZoomInLevelPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

        public ZoomableWebView()
        {
        }
    }
}
