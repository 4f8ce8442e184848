/*
 * Draws a lock icon centred on a filled circle and passes its own bindable settings on to the
 * child controls declared in the XAML. The constructor copies the values once, after
 * InitializeComponent has created lockFab, grdCircle and bxCircle. Each later change is pushed
 * through OnPropertyChanged. Lock settings go to the inner LockFab, and the diameter sets the grid
 * size and rounds the box by using half of it as the corner radius.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LockEnclosedByCircleFab : BaseContentView
    {
        public static readonly BindableProperty CircleColorProperty =
            BindableProperty.Create(nameof(CircleColor), typeof(Color), typeof(LockEnclosedByCircleFab), defaultValue: Color.FromHex("#312C4A"));

        /// <summary>
        /// The default of 40 gives a 40 by 40 grid and a corner radius of 20, so the box shows as a
        /// full circle.
        /// </summary>
        public static readonly BindableProperty CircleDiameterProperty =
            BindableProperty.Create(nameof(CircleDiameter), typeof(double), typeof(LockEnclosedByCircleFab), defaultValue: 40d);

        public static readonly BindableProperty LockKindProperty =
            BindableProperty.Create(nameof(LockKind), typeof(LockKind), typeof(LockEnclosedByCircleFab), defaultValue: null);

        /// <summary>
        /// InitializeUI copies these defaults of 20 onto the inner LockFab, so they replace that
        /// control's own defaults of 24 whenever it is hosted here.
        /// </summary>
        public static readonly BindableProperty LockWidthProperty =
            BindableProperty.Create(nameof(LockWidth), typeof(double), typeof(LockEnclosedByCircleFab), defaultValue: 20d);

        public static readonly BindableProperty LockHeightProperty =
            BindableProperty.Create(nameof(LockHeight), typeof(double), typeof(LockEnclosedByCircleFab), defaultValue: 20d);

        public static readonly BindableProperty TapCommandProperty =
            BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(LockEnclosedByCircleFab), defaultValue: default(ICommand));

        public LockEnclosedByCircleFab() : base(nameof(LockEnclosedByCircleFab))
        {
            // This has to come first, because InitializeUI writes to the named child elements and
            // they exist only after the XAML has been loaded.
            InitializeComponent();
            // At this point the bindable properties still hold their defaults. Values set
            // afterwards by XAML attributes or bindings arrive through OnPropertyChanged instead.
            InitializeUI();
        }

        public Color CircleColor
        {
            get => (Color)GetValue(CircleColorProperty);
            set => SetValue(CircleColorProperty, value);
        }

        public double CircleDiameter
        {
            get => (double)GetValue(CircleDiameterProperty);
            set => SetValue(CircleDiameterProperty, value);
        }

        public LockKind LockKind
        {
            get => (LockKind)GetValue(LockKindProperty);
            set => SetValue(LockKindProperty, value);
        }

        public double LockWidth
        {
            get => (double)GetValue(LockWidthProperty);
            set => SetValue(LockWidthProperty, value);
        }

        public double LockHeight
        {
            get => (double)GetValue(LockHeightProperty);
            set => SetValue(LockHeightProperty, value);
        }

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }

        protected void InitializeUI()
        {
            ExecuteMethod(nameof(this.InitializeUI), () =>
            {
                lockFab.LockKind = LockKind;
                lockFab.LockHeight = LockHeight;
                lockFab.LockWidth = LockWidth;

                grdCircle.HeightRequest = CircleDiameter;
                grdCircle.WidthRequest = CircleDiameter;
                // Using half the diameter as the corner radius turns the square box into a circle.
                // For example, a diameter of 40 gives a radius of 20.
                bxCircle.CornerRadius = CircleDiameter / 2;
                bxCircle.Color = CircleColor;
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(this.OnPropertyChanged), () =>
            {
                // The base call runs first so the usual change notification still happens. The
                // checks below then copy only the property that changed onto its child control.
                base.OnPropertyChanged(propertyName);

                if (propertyName == nameof(LockKind))
                {
                    lockFab.LockKind = LockKind;
                }

                if (propertyName == nameof(LockHeight))
                {
                    lockFab.LockHeight = LockHeight;
                }

                if (propertyName == nameof(LockWidth))
                {
                    lockFab.LockWidth = LockWidth;
                }

                if (propertyName == nameof(CircleColor))
                {
                    bxCircle.Color = CircleColor;
                }

                // Size and corner radius are updated together so the circle stays round. Changing
                // only the requested size would leave a rounded square.
                if (propertyName == nameof(CircleDiameter))
                {
                    grdCircle.HeightRequest = CircleDiameter;
                    grdCircle.WidthRequest = CircleDiameter;
                    bxCircle.CornerRadius = CircleDiameter / 2;
                }
            });
        }
    }
}
