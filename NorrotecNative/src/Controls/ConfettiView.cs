/*
 * Shows falling confetti. StartAnimation puts a new AbsoluteLayout in as content and places small
 * gradient-filled squares at random points above the top edge. It then gives each square its own
 * randomized spin, tilt, scale, sideways drift and a fall of twice the view's height. Gradients
 * and squares are created on the first call and kept in fields, so later calls reuse the same
 * Frame instances in a new layout. Subclasses can replace the gradients or frames through the two
 * virtual factory methods, and can set NumberOfConfettiFrames before the first call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Controls
{
    public class ConfettiView : BaseContentView
    {
        /// <summary>
        /// Static, so one generator serves every instance for positions, animation targets and
        /// durations.
        /// </summary>
        private static readonly Random _random = new Random();
        private const int _heightAdjustment = 20;

        AbsoluteLayout _parentLayout;
        List<Frame> _frames;
        List<GradientStopCollection> _gradientStopCollections;

        public ConfettiView() : base ("ConfettiView") {
            // Read only by CreateFrames, which runs only while _frames is still null.
            NumberOfConfettiFrames = 200;
        }

        protected int NumberOfConfettiFrames {
            get;
            set;
        }

        public void StartAnimation ()
        {
            ExecuteMethod ("StartAnimation", () => {
                _parentLayout = new AbsoluteLayout ();
                Content = _parentLayout;
                BackgroundColor = Color.Transparent;

                // Must exist before CreateFrames runs, because each new frame takes its brush
                // stops from this list.
                if (_gradientStopCollections == null) {
                    _gradientStopCollections = CreateGradientStops ();
                }

                if (_frames == null)
                {
                    _frames = CreateFrames();
                }

                ApplyFramesToView();
                AnimateAllConfetti();
            });
        }

        protected virtual List<GradientStopCollection> CreateGradientStops () {
            return ExecuteFunction ("CreateGradientStops", () => {
                var gradientStopCollections = new List<GradientStopCollection>();
                // Four two-stop gradients, each running from its first colour at offset 0.1 to its
                // second at 1.0.
                gradientStopCollections.Add (new GradientStopCollection { new GradientStop { Color = Color.FromHex ("#EE80BD"), Offset = 0.1f }, new GradientStop { Color = Color.FromHex ("#F8DFE4"), Offset = 1.0f } });
                gradientStopCollections.Add (new GradientStopCollection { new GradientStop { Color = Color.FromHex ("#7AE4F1"), Offset = 0.1f }, new GradientStop { Color = Color.FromHex ("#0B2FBD"), Offset = 1.0f } });
                gradientStopCollections.Add (new GradientStopCollection { new GradientStop { Color = Color.FromHex ("#FBE7D5"), Offset = 0.1f }, new GradientStop { Color = Color.FromHex ("#F9D799"), Offset = 1.0f } });
                gradientStopCollections.Add (new GradientStopCollection { new GradientStop { Color = Color.FromHex ("#D546F4"), Offset = 0.1f }, new GradientStop { Color = Color.FromHex ("#D23CF1"), Offset = 1.0f } });

                return gradientStopCollections;
            });
        }

        protected virtual List<Frame> CreateFrames ()
        {
            return ExecuteFunction ("CreateFrames", () => {
                var frames = new List<Frame> ();
                for (int i = 0; i < NumberOfConfettiFrames; i++) {
                    var frame = CreateFrame ();
                    frames.Add (frame);
                }
                return frames;
            });
        }

        private Frame CreateFrame ()
        {
            return ExecuteFunction ("CreateFrame", () => {
                var frame = new Frame { HasShadow = false, Margin = 0.0, Padding = 0.0, HeightRequest = 12f, WidthRequest = 12f, CornerRadius = 0.0f };
                // Diagonal brush from bottom-left (0,1) to top-right (1,0) in relative
                // coordinates, using stops picked through NextRandom.
                frame.Background = new LinearGradientBrush { StartPoint = new Point (0, 1), EndPoint = new Point (1, 0), GradientStops = _gradientStopCollections.NextRandom () };
                return frame;
            });
        }

        /// <summary>
        /// Reads this view's Width and Height, so positions are only spread out if the view has already
        /// been laid out.
        /// </summary>
        private void ApplyFramesToView ()
        {
            ExecuteMethod ("ApplyFramesToView", () => {
                foreach (var frame in _frames) {
                    // Apply view with random x and y translation, y translation just to add delay before visible
                    var x = RandomDoubleInRange (0, Width);
                    // Negated so squares start above the top edge. For a height of 800, y falls
                    // between -400 and -20, and higher squares take longer to appear.
                    var y = -RandomDoubleInRange (20.0, Height / 2.0);
                    _parentLayout.Children.Add (frame, new Point (x, y));
                }
            });
        }

        private void AnimateAllConfetti()
        {
            ExecuteMethod ("AnimateAllConfetti", () => {
                foreach (var frame in _frames) {
                    // Each frame's animation is built and committed from its own Task.Run call, so
                    // the loop does not wait for them.
                    Task.Run(() => AnimateConfetti(frame));
                }
            });
        }

        void AnimateConfetti (Frame frame)
        {
            ExecuteMethod ("AnimateConfetti", () => {
                var animation = new Xamarin.Forms.Animation ();
                // The setters reach the frame only through this weak reference and skip their
                // update once it has been collected.
                var visualReference = new WeakReference<VisualElement>(frame);
                // All five child animations span the parent's full 0–1 range, so they run together
                // for the whole duration.
                animation.Add (0, 1, new Xamarin.Forms.Animation ((target) => {
                    VisualElement visualItem;
                    if (visualReference.TryGetTarget (out visualItem)) {
                        visualItem.RotationY = target;
                    }
                }, 0, RandomDoubleInRange (-360.0, 360.0), easing: null, finished: null));

                // Runs from a random angle to 1.0, so every square ends nearly unrotated in its
                // plane.
                animation.Add (0, 1, new Xamarin.Forms.Animation ((target) => {
                    VisualElement visualItem;
                    if (visualReference.TryGetTarget (out visualItem)) {
                        visualItem.Rotation = target;
                    }
                }, RandomDoubleInRange (-360.0, 360.0), 1.0, easing: null, finished: null));

                animation.Add (0, 1, new Xamarin.Forms.Animation ((target) => {
                    VisualElement visualItem;
                    if (visualReference.TryGetTarget (out visualItem)) {
                        visualItem.Scale = target;
                    }
                }, 1.0, RandomDoubleInRange (0.7, 1.3), easing: null, finished: null));

                animation.Add (0, 1, new Xamarin.Forms.Animation ((target) => {
                    VisualElement visualItem;
                    if (visualReference.TryGetTarget (out visualItem)) {
                        visualItem.TranslationX = target;
                    }
                }, 0, RandomDoubleInRange (-Width, Width), easing: null, finished: null));

                // SinIn easing makes the fall speed up. A square starting at -400 in an 800-high
                // view ends at 1200, below the bottom edge.
                animation.Add (0, 1, new Xamarin.Forms.Animation ((target) => {
                    VisualElement visualItem;
                    if (visualReference.TryGetTarget (out visualItem)) {
                        visualItem.TranslationY = target;
                    }
                }, 0, Height * 2.0, easing: Xamarin.Forms.Easing.SinIn));

                // Ticks every 16 ms for a random 3000–5999 ms, since Next excludes its upper
                // bound.
                animation.Commit (frame, "AnimateConfetti", 16, Convert.ToUInt32 (_random.Next (3000, 6000)), Xamarin.Forms.Easing.Linear);
            });
        }

        private double RandomDoubleInRange (double lower, double upper)
        {
            return ExecuteFunction ("RandomDoubleInRange", () => {
                // NextDouble lies in [0, 1) and is scaled onto [lower, upper); for example, 0.25
                // with -360 and 360 gives -180.
                return (_random.NextDouble() * (upper - lower)) + lower;
            });
        }
    }
}
