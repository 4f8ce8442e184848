// Stands in for the renderer classes of Xamarin.Forms.Platform.Android: a renderer is an Android
// view group that holds its Xamarin.Forms element and, for a view, the native control built for
// it. Nothing is drawn on the stand-in device; the shapes are those the app's renderers derive
// from.
using System;
using System.ComponentModel;
using global::Android.Content;
using global::Android.Webkit;
using global::Android.Widget;
using AView = global::Android.Views.View;
using AViewGroup = global::Android.Views.ViewGroup;
using AWebView = global::Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement NewElement { get; }

        public TElement OldElement { get; }
    }

    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }

        AView View { get; }

        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        /// <summary>Builds the renderer exported for the element's type (or a base type) and gives it the element; null when none is exported.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            // Null when no renderer is exported; Xamarin.Forms falls back to a default renderer
            // instead.
            var renderer = Internals.Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
            renderer?.SetElement(element);
            return renderer;
        }
    }

    public abstract class VisualElementRenderer<TElement> : AViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public AView View => this;

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            SetElement((TElement)element);
        }

        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
                Element = null;
            }
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveView(Control);
            Control = control;
            AddView(control);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            if (e.OldElement != null)
                e.OldElement.FocusChangeRequested -= OnFocusChangeRequested;
            if (e.NewElement != null)
                e.NewElement.FocusChangeRequested += OnFocusChangeRequested;
            base.OnElementChanged(e);
        }

        protected virtual void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
        {
            if (Control == null)
                return;
            if (e.Focus)
            {
                e.Result = Control.RequestFocus();
            }
            else
            {
                Control.ClearFocus();
                e.Result = true;
            }
        }
    }

    public class ViewRenderer : ViewRenderer<View, AView>
    {
        public ViewRenderer(Context context) : base(context)
        {
        }
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
    {
        public DatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);
            // Only a blank EditText is made; it shows no date and opens no date dialog on tap,
            // unlike Xamarin.Forms.
            if (e.NewElement != null && Control == null)
                SetNativeControl(new EditText(Context));
        }
    }

    public class PickerRenderer : ViewRenderer<Picker, EditText>
    {
        public PickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            // As above, the EditText shows no selected item and opens no list dialog on tap.
            if (e.NewElement != null && Control == null)
                SetNativeControl(new EditText(Context));
        }
    }

    public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
    {
        public ButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            // The native button takes no text from the element, and its clicks never reach the
            // element's Clicked, unlike Xamarin.Forms.
            if (e.NewElement != null && Control == null)
                SetNativeControl(new global::Android.Widget.Button(Context));
        }
    }

    public class WebViewRenderer : ViewRenderer<WebView, AWebView>
    {
        public WebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                // The element's Source is never loaded here; Xamarin.Forms loads it when the
                // element is set.
                var webView = new AWebView(Context);
                webView.SetWebViewClient(new FormsWebViewClient(this));
                SetNativeControl(webView);
            }
        }
    }

    /// <summary>Tells the Xamarin.Forms WebView when a page has loaded.</summary>
    public class FormsWebViewClient : WebViewClient
    {
        readonly WebViewRenderer _renderer;

        public FormsWebViewClient(WebViewRenderer renderer)
        {
            _renderer = renderer;
        }

        public override void OnPageFinished(AWebView view, string url)
        {
            // Every finished page is reported as a successful new page; Xamarin.Forms also sends
            // Navigating and reports failed loads.
            _renderer.Element?.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, WebNavigationResult.Success));
        }
    }

    public class PageRenderer : VisualElementRenderer<Page>
    {
        public PageRenderer(Context context) : base(context)
        {
        }
    }

    public class BoxRenderer : VisualElementRenderer<BoxView>
    {
        public BoxRenderer(Context context) : base(context)
        {
        }
    }

    /// <summary>The text field of an Editor.</summary>
    public class FormsEditText : EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    public abstract class EditorRendererBase<TControl> : ViewRenderer<Editor, TControl> where TControl : AView
    {
        protected EditorRendererBase(Context context) : base(context)
        {
        }

        protected abstract EditText EditText { get; }
    }

    public class EditorRenderer : EditorRendererBase<FormsEditText>
    {
        public EditorRenderer(Context context) : base(context)
        {
        }

        protected override EditText EditText => Control;

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
                SetNativeControl(new FormsEditText(Context));
        }
    }

    /// <summary>The list (a RecyclerView on Android) that shows a CarouselView's items.</summary>
    public class CarouselViewRenderer : ViewRenderer<CarouselView, AViewGroup>
    {
        /// <summary>
        /// This class sets no native control, and nothing here calls OnChildAttachedToWindow as
        /// Android's RecyclerView does for each attached item.
        /// </summary>
        public CarouselViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>Called as an item's view is attached.</summary>
        public virtual void OnChildAttachedToWindow(AView child)
        {
        }
    }
}
