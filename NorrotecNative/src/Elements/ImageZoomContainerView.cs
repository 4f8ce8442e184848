/*
 * Lets its content be zoomed by double tap or pinch and panned by dragging, and turns a horizontal
 * drag into a SwipeCommand call while not zoomed. InitializeView adds one pinch, one pan and one
 * double-tap recognizer. Their handlers share _isZoomed and _canSwipe, which pick between swipe
 * and pan handling, along with the pinch and pan start values. Zoom and pan work only through
 * Scale, AnchorX and AnchorY, and OnMeasure resets these to scale 1 with a top-left anchor on
 * every measure pass.
 */
using System;
using Norrotec.Native.Core;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System.Linq;

namespace Norrotec.Native.Elements
{
    public class ImageZoomContainerView : BaseContentView
    {
        /// <summary>
        /// minimum boundary for zoom
        /// </summary>
        const double MIN_SCALE = 1;
        /// <summary>
        /// zoom level applied on double tap
        /// </summary>
        const double MED_SCALE = 2.5;
        /// <summary>
        /// maximum boundary for zoom
        /// </summary>
        const double MAX_SCALE = 4;
        /// <summary>
        /// The pinch over shoot amount
        /// </summary>
        const double OVERSHOOT = 0.15;

        /// <summary>
        /// Horizontal pan distances that a drag must pass to count as a swipe: beyond +50 is Right,
        /// below -50 is Left.
        /// </summary>
        const double SWIPE_LEFT_THRESHOLD = -50;
        const double SWIPE_RIGHT_THRESHOLD = 50;

        /// <summary>
        /// The view's Scale when the current pinch began; each pinch step is multiplied by it.
        /// </summary>
        private double _startScale;
        private double _lastScale;
        private double _startX;
        private double _startY;
        /// <summary>
        /// Read by OnPanUpdated: while false and a swipe is still allowed, a drag is tested against
        /// the swipe thresholds instead of moving the anchor.
        /// </summary>
        private bool _isZoomed;
        /// <summary>
        /// Allows one swipe per drag: it is cleared when a swipe fires and set again when a pan
        /// starts, ends or is cancelled.
        /// </summary>
        private bool _canSwipe;

        public static readonly BindableProperty SwipeCommandProperty =
            BindableProperty.Create(nameof(SwipeCommand),
                typeof(Command),
                typeof(ImageZoomContainerView),
                null,
                BindingMode.OneWay);

        /// <summary>
        /// Set to true by a double tap or any pinch update; nothing in this class sets it back.
        /// </summary>
        public static readonly BindableProperty HasBeenTouchedProperty =
            BindableProperty.Create(nameof(HasBeenTouched),
                typeof(bool),
                typeof(ImageZoomContainerView),
                null,
                BindingMode.OneWay,
                null, null, null, null,
                null);

        /// <summary>
        /// Command executed with the swipe direction when the view is swiped while not zoomed
        /// </summary>
        public Command SwipeCommand
        {
            get { return (Command)GetValue(SwipeCommandProperty); }
            set { SetValue(SwipeCommandProperty, value); }
        }
        /// <summary>
        /// Indicates whether the view has been tapped or pinched
        /// </summary>
        public bool HasBeenTouched
        {
            get { return (bool)GetValue(HasBeenTouchedProperty); }
            set { SetValue(HasBeenTouchedProperty, value); }
        }

        public ImageZoomContainerView() : base(nameof(ImageZoomContainerView))
        {
            InitializeView();
        }

        /// <summary>
        /// A recognizer is created and hooked to its handler only when none of that kind is
        /// present, so a repeat call adds no duplicates. A recognizer of that kind that already
        /// exists is kept as is and not subscribed here.
        /// </summary>
        protected void InitializeView()
        {
            base.ExecuteMethod(nameof(InitializeView), () =>
            {
                var pinch = GestureRecognizers.FirstOrDefault(x => x is PinchGestureRecognizer) as PinchGestureRecognizer;
                if (pinch == null)
                {
                    pinch = new PinchGestureRecognizer();
                    pinch.PinchUpdated += OnPinchUpdated;
                    GestureRecognizers.Add(pinch);
                }

                var pan = GestureRecognizers.FirstOrDefault(x => x is PanGestureRecognizer) as PanGestureRecognizer;
                if (pan == null)
                {
                    pan = new PanGestureRecognizer();
                    pan.PanUpdated += OnPanUpdated;
                    GestureRecognizers.Add(pan);
                }

                var tap = GestureRecognizers.FirstOrDefault(x => x is TapGestureRecognizer) as TapGestureRecognizer;
                if (tap == null)
                {
                    tap = new TapGestureRecognizer();
                    tap.Tapped += OnTapped;
                    tap.NumberOfTapsRequired = 2;
                    GestureRecognizers.Add(tap);
                }

                Scale = MIN_SCALE;
                TranslationX = TranslationY = 0;
                AnchorX = AnchorY = 0;
            });
        }

        public void ResetView()
        {
            base.ExecuteMethod(nameof(ResetView), () => {
                TranslationY = 0;
                TranslationX = 0;
                Scale = MIN_SCALE;
                AnchorX = .5;
                AnchorY = .5;
                Scale = MIN_SCALE;
                _isZoomed = false;
            });
           
        }

        /// <summary>
        /// Each measure pass first sets scale 1, no translation and a top-left anchor, so the size
        /// is measured unzoomed. Any zoom in place is dropped whenever the view is measured again.
        /// </summary>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return  base.ExecuteFunction(nameof(OnMeasure), () => {
                base.Scale = MIN_SCALE;
                base.TranslationX = base.TranslationY = 0;
                AnchorX = AnchorY = 0;
                return base.OnMeasure(widthConstraint, heightConstraint);
            });
        }

        void OnTapped(object sender, System.EventArgs e)
        {
            base.ExecuteMethod(nameof(OnTapped), () => {
                HasBeenTouched = true;
                // Below the double-tap level the view animates to 2.5 around its centre over 250
                // ms; otherwise it resets. From scale 1 a double tap gives 2.5, and from a pinched
                // 3 it gives 1. _isZoomed is set at once, not when the animation ends.
                if (Scale < MED_SCALE)
                {
                    AnchorX = .5;
                    AnchorY = .5;
                    this.ScaleTo(MED_SCALE, 250, Easing.SpringOut);
                    _isZoomed = true;
                }
                else
                {
                    ResetView();
                }
            });
           
        }

        protected void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            base.ExecuteMethod(nameof(OnPanUpdated), () => {
                switch (e.StatusType)
                {
                    case GestureStatus.Started:
                        _startX = (1 - AnchorX) * Width;
                        _startY = (1 - AnchorY) * Height;
                        _canSwipe = true;
                        break;
                    case GestureStatus.Running:
                        if (!_isZoomed && _canSwipe)
                        {
                            if (e.TotalX > SWIPE_RIGHT_THRESHOLD)
                            {
                                _canSwipe = false;
                                SwipeCommand?.Execute(SwipeDirection.Right);
                            }
                            else if (e.TotalX < SWIPE_LEFT_THRESHOLD)
                            {
                                _canSwipe = false;
                                SwipeCommand?.Execute(SwipeDirection.Left);
                            }
                        }
                        else
                        {
                            // Moves the anchor by the drag distance, with the anchor kept between
                            // 0 and 1. Example: Width 400 and AnchorX 0.5 at the start give
                            // _startX 200, and TotalX +100 then gives AnchorX = 1 - 300/400 =
                            // 0.25.
                            AnchorX = Clamp(1 - (_startX + e.TotalX) / Width, 0, 1);
                            AnchorY = Clamp(1 - (_startY + e.TotalY) / Height, 0, 1);
                        }
                        break;
                    case GestureStatus.Canceled:
                    case GestureStatus.Completed:
                        _canSwipe = true;
                        break;
                }
            });
        }

        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            base.ExecuteMethod(nameof(OnPinchUpdated), () => {
                HasBeenTouched = true;

                switch (e.Status)
                {
                    case GestureStatus.Started:
                        _lastScale = e.Scale;
                        _startScale = Scale;
                        AnchorX = e.ScaleOrigin.X;
                        AnchorY = e.ScaleOrigin.Y;
                        break;
                    case GestureStatus.Running:
                        // A step is rejected when e.Scale is negative or differs from the last
                        // accepted value by more than 30% of it; a rejected step clears _isZoomed
                        // and leaves Scale as is. Example: with _lastScale 1.0 the limit is 0.3,
                        // so e.Scale 1.4 is rejected and 1.05 is accepted.
                        if (e.Scale < 0 || Math.Abs(_lastScale - e.Scale) > (_lastScale * 1.3) - (_lastScale))
                        {
                            _isZoomed = false;
                        }
                        else
                        {
                            _isZoomed = true;
                            _lastScale = e.Scale;

                            // Apply scale factor                        
                            var num = Scale + (e.Scale - 1) * _startScale;
                            // With Scale 1 and _startScale 1, a step of 1.05 gives 1.05. The 0.85
                            // to 4.6 range lets a pinch overshoot MIN_SCALE and MAX_SCALE until it
                            // is released.
                            Scale = num.Clamp(0.85, 4.6);
                        }
                        break;

                    case GestureStatus.Completed:
                        // On release, an overshoot animates back over 250 ms: 4.3 returns to 4 and
                        // 0.9 returns to 1. A scale between 1 and 4 stays as it is.
                        if (Scale > MAX_SCALE)
                        {
                            _isZoomed = true;
                            this.ScaleTo(MAX_SCALE, 250, Easing.SpringOut);
                        }else if(Scale < MIN_SCALE)
                        {                        
                            this.ScaleTo(MIN_SCALE, 250, Easing.SpringOut); 
                            _isZoomed = false;
                        }
                        break;
                }
            });
           
        }

        /// <summary>
        /// Returns minimum or maximum when value lies outside them, and value otherwise; Clamp(1.2,
        /// 0, 1) gives 1.
        /// </summary>
        private T Clamp<T>(T value, T minimum, T maximum) where T : IComparable
        {
            return base.ExecuteFunction(nameof(Clamp), () => {
                return value.CompareTo(minimum) < 0 ? minimum : value.CompareTo(maximum) > 0 ? maximum : value;
            });
        }
    }
}
