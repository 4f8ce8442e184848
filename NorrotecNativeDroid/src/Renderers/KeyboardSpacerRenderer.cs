/*
 * Box renderer registered for KeyboardSpacer that forces the element's requested height to 0
 * whenever an element is attached.
 */
using Xamarin.Forms.Platform.Android;
using Norrotec.Native.Core;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Norrotec.Native.Elements.KeyboardSpacer), typeof(Norrotec.Native.Droid.Renderers.KeyboardSpacerRenderer))]
namespace Norrotec.Native.Droid.Renderers
{
    public class KeyboardSpacerRenderer : BoxRenderer
    {
        /// <summary>
        /// Each renderer creates its own NorrotecAPI instance.
        /// </summary>
        public KeyboardSpacerRenderer(Android.Content.Context context) : base(context) 
        {
            API = new NorrotecAPI();
        }

        /// <summary>
        /// The protected setter lets subclasses replace the instance created in the constructor.
        /// </summary>
        public NorrotecAPI API {
            get;
            protected set;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.BoxView> e)
        {
            CoreUtility.ExecuteMethod("KeyboardSpacerRenderer.OnElementChanged", () =>
            {
                base.OnElementChanged(e);

                // Element is null when the renderer is being detached, so the height is reset only
                // for an attached element.
                if (Element != null)
                {
                    Element.HeightRequest = 0; //Even with this condition, the Area remains high, this prevents it
                }
            });
        }
    }
}
