// Stands in for Mono.Android's Android.Views and Android.Views.InputMethods: a plain view tree
// (views, groups, layout params, the window with its decor and content frame, the display) with
// no drawing. The window's content frame has the id Android.Resource.Id.Content, as on Android.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        ViewTreeObserver _viewTreeObserver;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        /// <summary>
        /// Views start with id 0 here, where Android uses View.NO_ID (-1), so FindViewById(0) can
        /// match any view never given an id.
        /// </summary>
        public int Id { get; set; }

        public ViewGroup Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public Drawable Background { get; set; }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public bool FocusableInTouchMode { get; set; }

        public bool IsFocused { get; private set; }

        public TextAlignment TextAlignment { get; set; }

        public int Height { get; private set; }

        public int Width { get; private set; }

        public bool IsLayoutRequested { get; private set; }

        public View RootView
        {
            get
            {
                View view = this;
                while (view.Parent != null)
                    view = view.Parent;
                return view;
            }
        }

        /// <summary>Shared by the whole tree, as on Android.</summary>
        public ViewTreeObserver ViewTreeObserver
        {
            get
            {
                var root = RootView;
                return root._viewTreeObserver ?? (root._viewTreeObserver = new ViewTreeObserver());
            }
        }

        internal IBinder Token { get; set; }

        /// <summary>The token of the window the view is attached to; null when it is not attached.</summary>
        public IBinder WindowToken => RootView.Token;

        public IBinder ApplicationWindowToken => RootView.Token;

        public void SetBackground(Drawable background)
        {
            Background = background;
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void Layout(int l, int t, int r, int b)
        {
            Width = r - l;
            Height = b - t;
            // Layout does not raise ViewTreeObserver.GlobalLayout here, unlike Android's layout
            // pass, so DispatchOnGlobalLayout must be called for listeners to hear it.
            IsLayoutRequested = false;
        }

        public void RequestLayout()
        {
            IsLayoutRequested = true;
        }

        /// <summary>
        /// Any view takes focus and true is returned here, unlike Android, whose requestFocus
        /// returns false and leaves focus alone for a view that is not focusable.
        /// </summary>
        public bool RequestFocus()
        {
            (RootView as ViewGroup)?.ClearFocusInTree();
            IsFocused = true;
            InputMethods.InputMethodManager.FocusChanged(this, true);
            return true;
        }

        public void ClearFocus()
        {
            if (!IsFocused)
                return;
            IsFocused = false;
            InputMethods.InputMethodManager.FocusChanged(this, false);
        }

        /// <summary>The part of the display the window can show: the whole screen, no keyboard or system bars are drawn here.</summary>
        public void GetWindowVisibleDisplayFrame(Rect outRect)
        {
            var metrics = Display.Default.Metrics();
            outRect.Left = 0;
            outRect.Top = 0;
            outRect.Right = metrics.WidthPixels;
            outRect.Bottom = metrics.HeightPixels;
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }

        internal virtual View FindFocus()
        {
            return IsFocused ? this : null;
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index)
        {
            return index >= 0 && index < _children.Count ? _children[index] : null;
        }

        public void AddView(View child)
        {
            if (child.LayoutParameters == null)
                child.LayoutParameters = GenerateDefaultLayoutParams();
            // A child that already has a parent is taken in here without leaving the old parent's
            // list, unlike Android, which throws IllegalStateException.
            child.Parent = this;
            _children.Add(child);
        }

        public void RemoveView(View child)
        {
            if (_children.Remove(child))
                child.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in _children)
                child.Parent = null;
            _children.Clear();
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        public override View FindViewById(int id)
        {
            var found = base.FindViewById(id);
            for (int i = 0; found == null && i < _children.Count; i++)
                found = _children[i].FindViewById(id);
            return found;
        }

        internal override View FindFocus()
        {
            var found = base.FindFocus();
            for (int i = 0; found == null && i < _children.Count; i++)
                found = _children[i].FindFocus();
            return found;
        }

        internal void ClearFocusInTree()
        {
            ClearFocus();
            foreach (var child in _children)
            {
                child.ClearFocus();
                (child as ViewGroup)?.ClearFocusInTree();
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source)
            {
                Width = source.Width;
                Height = source.Height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams margins)
                    SetMargins(margins.LeftMargin, margins.TopMargin, margins.RightMargin, margins.BottomMargin);
            }

            public int LeftMargin { get; set; }

            public int TopMargin { get; set; }

            public int RightMargin { get; set; }

            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;

        /// <summary>Android calls this after each layout pass of the tree.</summary>
        public void DispatchOnGlobalLayout()
        {
            GlobalLayout?.Invoke(this, EventArgs.Empty);
        }
    }

    public class MotionEvent : Java.Lang.Object
    {
    }

    public enum TextAlignment
    {
        Inherit = 0,
        Gravity = 1,
        TextStart = 2,
        TextEnd = 3,
        Center = 4,
        ViewStart = 5,
        ViewEnd = 6,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateUnchanged = 1,
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateVisible = 4,
        StateAlwaysVisible = 5,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 1024,
        DrawsSystemBarBackgrounds = int.MinValue,
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
        {
        }

        public WindowManagerFlags Flags { get; set; }

        public SoftInput SoftInputMode { get; set; }
    }

    /// <summary>The screen of the stand-in device: a 1080 x 1920 phone at density 3 (xxhdpi).</summary>
    public class Display : Java.Lang.Object
    {
        internal static readonly Display Default = new Display();

        internal DisplayMetrics Metrics()
        {
            var metrics = new DisplayMetrics();
            GetMetrics(metrics);
            return metrics;
        }

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            outMetrics.WidthPixels = 1080;
            outMetrics.HeightPixels = 1920;
            outMetrics.Density = 3f;
        }

        /// <summary>No system bars take space on this screen, so the real size is the usable size.</summary>
        public void GetRealMetrics(DisplayMetrics outMetrics)
        {
            GetMetrics(outMetrics);
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>An activity's window: attributes, status bar color and the decor view holding the content frame.</summary>
    public class Window : Java.Lang.Object
    {
        class WindowToken : Java.Lang.Object, IBinder
        {
        }

        class WindowManagerImpl : Java.Lang.Object, IWindowManager
        {
            public Display DefaultDisplay => Display.Default;
        }

        readonly Android.Widget.FrameLayout _content;

        public Window(Context context)
        {
            DecorView = new Android.Widget.FrameLayout(context) { Token = new WindowToken() };
            _content = new Android.Widget.FrameLayout(context) { Id = Android.Resource.Id.Content };
            ((Android.Widget.FrameLayout)DecorView).AddView(_content);
        }

        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

        public View DecorView { get; }

        public Color StatusBarColor { get; private set; }

        internal IWindowManager WindowManager { get; } = new WindowManagerImpl();

        public View CurrentFocus => DecorView.FindFocus();

        public void AddFlags(WindowManagerFlags flags)
        {
            Attributes.Flags |= flags;
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
            Attributes.Flags &= ~flags;
        }

        public void SetSoftInputMode(SoftInput mode)
        {
            Attributes.SoftInputMode = mode;
        }

        public void SetStatusBarColor(Color color)
        {
            StatusBarColor = color;
        }

        public void SetContentView(View view)
        {
            _content.RemoveAllViews();
            _content.AddView(view);
        }

        public View FindViewById(int id)
        {
            return DecorView.FindViewById(id);
        }
    }

    /// <summary>The stand-in has no compiled layouts to read, so inflating gives an empty view; callers that need a particular widget build it in code.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context _context;

        public LayoutInflater(Context context)
        {
            _context = context;
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = new View(_context);
            if (root != null && attachToRoot)
                root.AddView(view);
            // The new view comes back even when it was attached, unlike Android, which returns
            // root when root is given and attachToRoot is true.
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    /// <summary>The soft keyboard: it serves the text field that has focus and shows while it does, until hidden.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        static View _servedView;
        static bool _shown;

        internal InputMethodManager()
        {
        }

        public bool IsAcceptingText => _servedView != null;

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            if (!_shown || windowToken == null || _servedView?.WindowToken != windowToken)
                return false;
            _shown = false;
            return true;
        }

        internal static void FocusChanged(View view, bool focused)
        {
            if (focused && view is Android.Widget.EditText)
            {
                _servedView = view;
                _shown = true;
            }
            else if (!focused && _servedView == view)
            {
                _servedView = null;
                _shown = false;
            }
        }
    }
}
