/*
 * Wraps an inner ScrollView with a top and a bottom shadow element, and hides each shadow when the
 * content is at, or near, that end of its scroll range. The scroll handler and the content-size
 * handler each recompute two shared flags, then call SetShadowsVisibility to apply them. A
 * ShadowColor change recolors the far stop of each shadow's gradient. Layout sizes both shadows in
 * proportion to the control's height.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoScrollBarScrollView : BaseContentView
    {
        /// <summary>
        /// With a default of 0, the top shadow is visible only once ScrollY is above 0.
        /// </summary>
        public static readonly BindableProperty TopShadowVisibilityOffsetProperty = BindableProperty.Create(nameof(TopShadowVisibilityOffset), typeof(double), typeof(NoScrollBarScrollView), 0.0, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// The bottom shadow hides when the scroll position is within this many units of the
        /// content's end.
        /// </summary>
        public static readonly BindableProperty BottomShadowVisibilityOffsetProperty = BindableProperty.Create(nameof(BottomShadowVisibilityOffset), typeof(double), typeof(NoScrollBarScrollView), 20.0, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty ShadowColorProperty = BindableProperty.Create(nameof(ShadowColor), typeof(Color), typeof(NoScrollBarScrollView), Color.Black, BindingMode.TwoWay);

        /// <summary>
        /// Written by both scroll handlers and read only by SetShadowsVisibility; true means the
        /// matching shadow should be hidden.
        /// </summary>
        private bool _atEndOfScroll;
        private bool _atStartOfScroll;

        public NoScrollBarScrollView() : base(nameof(NoScrollBarScrollView))
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards to the inner ScrollView's Content. The setter assigns only when the view
        /// differs from the current one.
        /// </summary>
        public View ScrollViewContent
        {
            get { return scrollView.Content; }
            set
            {
                if (scrollView.Content != value)
                {
                    scrollView.Content = value;
                }
            }
        }

        /// <summary>
        /// Forwards to the inner ScrollView's Padding. The setter assigns only on a change.
        /// </summary>
        public Thickness ScrollViewPadding
        {
            get { return scrollView.Padding; }
            set
            {
                if (scrollView.Padding != value)
                {
                    scrollView.Padding = value;
                }
            }
        }

        public double TopShadowVisibilityOffset
        {
            get { return (double) GetValue(TopShadowVisibilityOffsetProperty); }
            set { SetValue(TopShadowVisibilityOffsetProperty, value); }
        }

        public double BottomShadowVisibilityOffset
        {
            get { return (double)GetValue(BottomShadowVisibilityOffsetProperty); }
            set { SetValue(BottomShadowVisibilityOffsetProperty, value); }
        }

        public Color ShadowColor
        {
            get { return (Color) GetValue(ShadowColorProperty); }
            set { SetValue(ShadowColorProperty, value); }
        }

        /// <summary>
        /// The base notification runs first. After that, only a ShadowColor change does further
        /// work.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);

                if (propertyName == nameof(ShadowColor))
                {
                    // Keeps the shadow's RGB but sets alpha to 0, so each gradient fades out in
                    // the shadow's own hue.
                    Color targetColor = ShadowColor.MultiplyAlpha(0);

                    //Find second(need to be safe) gradient stop and set the same Color as for ShadowColor, but with 0 alpha

                    if (topShadow.Background is LinearGradientBrush topLinearGradientBrush &&
                        topLinearGradientBrush.GradientStops != null && topLinearGradientBrush.GradientStops.Count > 1)
                    {
                        // Stop 1 is only written after the brush type and stop count are checked.
                        // If the background is not a LinearGradientBrush with two or more stops,
                        // nothing changes.
                        topLinearGradientBrush.GradientStops[1].Color = targetColor;
                    }

                    if (bottomShadow.Background is LinearGradientBrush bottomLinearGradientBrush &&
                        bottomLinearGradientBrush.GradientStops != null && bottomLinearGradientBrush.GradientStops.Count > 1)
                    {
                        bottomLinearGradientBrush.GradientStops[1].Color = targetColor;
                    }
                }
            });
        }

        /// <summary>
        /// The signature matches the ScrollView.Scrolled event. The bottom test compares against
        /// this control's Height.
        /// </summary>
        public void OnScrollViewScrolled(object sender, ScrolledEventArgs args)
        {
            ExecuteMethod(nameof(OnScrollViewScrolled), () =>
            {
                //Check is ScrollView is at the very beginning of scroll
                _atStartOfScroll = args.ScrollY <= TopShadowVisibilityOffset;

                //Check is ScrollView is at the very end of scroll
                double effectiveContentSizeHeight = scrollView.ContentSize.Height - BottomShadowVisibilityOffset;
                // Example: ContentSize.Height 1000, offset 20 and Height 500 give 480, so the
                // bottom shadow hides once ScrollY reaches 480.
                double offsetFromBottom = effectiveContentSizeHeight - Height;

                _atEndOfScroll = args.ScrollY >= offsetFromBottom;

                SetShadowsVisibility();
            });
        }

        /// <summary>
        /// Reacts only to ContentSize changes, so the shadows stay correct when content grows or
        /// shrinks without any scrolling.
        /// </summary>
        protected void OnScrollViewPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            ExecuteMethod(nameof(OnScrollViewPropertyChanged), () =>
            {
                if (args.PropertyName == nameof(ScrollView.ContentSize))
                {
                    double effectiveContentSizeHeight = scrollView.ContentSize.Height - BottomShadowVisibilityOffset;

                    // This test does not use the scroll position: content that fits, such as 300 −
                    // 20 = 280 ≤ 500, counts as already at the end.
                    _atEndOfScroll = effectiveContentSizeHeight <= scrollView.Height;

                    //Also check is ScrollView is at the very beginning of scroll
                    _atStartOfScroll = scrollView.ScrollY <= TopShadowVisibilityOffset;
                    SetShadowsVisibility();
                }
            });
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            ExecuteMethod(nameof(LayoutChildren), () =>
            {
                // Example: a height of 600 gives a 60-unit bottom shadow and a 30-unit top shadow.
                // Both requests are set before base layout runs, so that layout uses them.
                bottomShadow.HeightRequest = height * 0.1;//10% of scrollview shadow height
                topShadow.HeightRequest = bottomShadow.HeightRequest * 0.5;
                base.LayoutChildren(x,y,width,height);
            });
        }

        private void SetShadowsVisibility()
        {
            ExecuteMethod(nameof(SetShadowsVisibility), () =>
            {
                // Equality here means the visibility disagrees with the wanted state, which is the
                // opposite of the flag. IsVisible is only written when it has to change.
                if (_atStartOfScroll == topShadow.IsVisible)
                {
                    topShadow.IsVisible = !_atStartOfScroll;
                }
                
                if (_atEndOfScroll == bottomShadow.IsVisible)
                {
                    bottomShadow.IsVisible = !_atEndOfScroll;
                }
            });
        }
    }
}
