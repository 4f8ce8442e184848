/*
 * Shows a tappable arrow view whose Command and Direction can be bound. A new Command is copied
 * onto the first TapGestureRecognizer of mainContent, so taps run it. A new Direction rotates
 * imgArrow to 0 degrees for up or -180 for down. Each property change and each animation runs
 * inside the base class's ExecuteMethod helpers, under the calling method's name.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Plugin.GoogleAnalytics;
using Norrotec.Native.Elements;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Grid = Xamarin.Forms.Grid;

namespace Norrotec.Native.Controls.Fabs
{
    public partial class BigNextView : BaseContentView
    {
        /// <summary>
        /// Length in milliseconds of each arrow rotation, passed to RotateTo.
        /// </summary>
        private const int ARROW_ANIMATION_DURATION = 500;

        /// <summary>
        /// The binding is two-way, and OnPropertyChanged forwards each new value to the tap
        /// recognizer.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            nameof(Command), typeof(ICommand), typeof(BigNextView), defaultBindingMode: BindingMode.TwoWay);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Defaults to up, which matches the arrow at 0 degrees.
        /// </summary>
        public static readonly BindableProperty DirectionProperty = BindableProperty.Create(
            nameof(Direction), typeof(ArrowDirection), typeof(BigNextView), defaultValue: ArrowDirection.up, defaultBindingMode: BindingMode.TwoWay);

        public ArrowDirection Direction
        {
            get
            {
                return (ArrowDirection)GetValue(DirectionProperty);
            }
            set
            {
                SetValue(DirectionProperty, value);
            }
        }

        /// <summary>
        /// Passes the class name to the base view.
        /// </summary>
        public BigNextView() : base(nameof(BigNextView))
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);

                if (propertyName == nameof(Direction))
                {
                    // Any other enum value falls through both cases and leaves the arrow as it is.
                    switch (Direction)
                    {
                        case ArrowDirection.up:
                            AnimateArrowUp();
                            break;
                        case ArrowDirection.down:
                            AnimateArrowDown();
                            break;
                    }
                }
                else if (propertyName == CommandProperty.PropertyName)
                {
                    // If mainContent has no tap recognizer, the new Command is attached nowhere
                    // and taps run nothing.
                    var tapGestureRecognizer = mainContent.GestureRecognizers.FirstOrDefault(g => g is TapGestureRecognizer) as TapGestureRecognizer;
                    if (tapGestureRecognizer != null)
                    {
                        tapGestureRecognizer.Command = Command;
                    }
                }
            });
        }

        protected void AnimateArrowUp()
        {
            // The animation runs on the main thread. The check skips a needless animation, so
            // setting up twice leaves Rotation at 0 without animating.
            ExecuteMethodOnMainThread(nameof(AnimateArrowUp), async () =>
            {
                if (!imgArrow.Rotation.Equals(0))
                {
                    await imgArrow.RotateTo(0, ARROW_ANIMATION_DURATION);
                }
            });
        }

        protected void AnimateArrowDown()
        {
            ExecuteMethodOnMainThread(nameof(AnimateArrowDown), async () =>
            {
                // -180 is a half turn counter-clockwise from the up position.
                if (!imgArrow.Rotation.Equals(-180))
                {
                    await imgArrow.RotateTo(-180, ARROW_ANIMATION_DURATION);
                }
            });
        }
    }
}
