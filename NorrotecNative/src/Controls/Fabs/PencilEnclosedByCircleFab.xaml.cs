/*
 * Draws a circular button with a pencil inside and exposes its look and tap behaviour as bindable
 * properties. The constructor builds the XAML children, then copies the current property values
 * onto the pencil view, the sizing grid and the rounded box. Later changes arrive through
 * OnPropertyChanged, which pushes each changed value onto the same children, so both paths must
 * stay in step.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Norrotec.Native.Elements;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class PencilEnclosedByCircleFab : BaseContentView
    {
        /// <summary>
        /// Two-way mode sends changes made on this control back to a bound source. The colour given
        /// here applies until a caller sets one.
        /// </summary>
        public static readonly BindableProperty CircleColorProperty = BindableProperty.Create(nameof(CircleColor), typeof(Color), typeof(PencilEnclosedByCircleFab), Color.FromHex("#312C4A"), BindingMode.TwoWay);
        public Color CircleColor
        {
            get { return (Color)GetValue(CircleColorProperty); }
            set
            {
                SetValue (CircleColorProperty, value);
            }
        }


        /// <summary>
        /// With the default of 40, the box's corner radius becomes 20, which keeps the default
        /// shape round.
        /// </summary>
        public static readonly BindableProperty CircleDiameterProperty = BindableProperty.Create(nameof(CircleDiameter), typeof(double), typeof(PencilEnclosedByCircleFab), 40D, BindingMode.TwoWay);
        public double CircleDiameter
        {
            get { return (double)GetValue(CircleDiameterProperty); }
            set
            {
                SetValue(CircleDiameterProperty, value);
            }
        }

        
        /// <summary>
        /// The default pencil size of 20 is half the default circle diameter.
        /// </summary>
        public static readonly BindableProperty PencilWidthProperty = BindableProperty.Create(nameof(PencilWidth), typeof(double), typeof(PencilEnclosedByCircleFab), 20D, BindingMode.TwoWay);
        public double PencilWidth
        {
            get { return (double)GetValue(PencilWidthProperty); }
            set
            {
                SetValue(PencilWidthProperty, value);
            }
        }


        public static readonly BindableProperty PencilHeightProperty = BindableProperty.Create(nameof(PencilHeight), typeof(double), typeof(PencilEnclosedByCircleFab), 20D, BindingMode.TwoWay);
        public double PencilHeight
        {
            get { return (double)GetValue(PencilHeightProperty); }
            set
            {
                SetValue(PencilHeightProperty, value);
            }
        }

        /// <summary>
        /// The command defaults to null, so no command is set until a caller binds or assigns one.
        /// </summary>
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(PencilEnclosedByCircleFab), null, BindingMode.TwoWay);
        public ICommand TapCommand
        {
            get { return (ICommand)GetValue(TapCommandProperty); }
            set
            {
                SetValue(TapCommandProperty, value);
            }
        }

        public static readonly BindableProperty TapCommandParameterProperty = BindableProperty.Create(nameof(TapCommandParameter), typeof(object), typeof(PencilEnclosedByCircleFab), null, BindingMode.TwoWay);
        public object TapCommandParameter
        {
            get { return GetValue(TapCommandParameterProperty); }
            set
            {
                SetValue(TapCommandParameterProperty, value);
            }
        }


        public PencilEnclosedByCircleFab () : base ("PencilEnclosedByCircleFab")
        {
            // This must run first, because it creates pencilFab, grdCircle and bxCircle, which
            // InitializeUI reads right after.
            InitializeComponent ();

            InitializeUI();
        }



        /// <summary>
        /// This runs once, from the constructor, so it applies the values the properties hold at
        /// that point. Values set later reach the children only through OnPropertyChanged.
        /// </summary>
        protected void InitializeUI()
        {
            this.ExecuteMethod("InitializeUI", () =>
            {


                pencilFab.PencilHeight = PencilHeight;
                pencilFab.PencilWidth = PencilWidth;

                grdCircle.HeightRequest = CircleDiameter;
                grdCircle.WidthRequest = CircleDiameter;

                // A radius of half the diameter turns the square box into a circle; for example, a
                // diameter of 40 gives a radius of 20.
                bxCircle.CornerRadius = CircleDiameter / 2D;
                bxCircle.Color = CircleColor;

            });
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            this.ExecuteMethod("OnPropertyChanged", () =>
            {


                // Listeners of the base class are notified first. After that, only the names
                // matched below are mirrored onto the children.
                base.OnPropertyChanged(propertyName);


                if (propertyName == nameof(PencilHeight))
                {
                    pencilFab.PencilHeight = PencilHeight;
                }

                if (propertyName == nameof(PencilWidth))
                {
                    pencilFab.PencilWidth = PencilWidth;
                }


                if (propertyName == nameof(CircleColor))
                {
                    bxCircle.Color = CircleColor;
                }

                // Size and radius change together here, so the circle stays round. For example, 60
                // gives a 60 by 60 grid and a radius of 30.
                if (propertyName == nameof(CircleDiameter))
                {
                    grdCircle.HeightRequest = CircleDiameter;
                    grdCircle.WidthRequest = CircleDiameter;

                    bxCircle.CornerRadius = CircleDiameter / 2D;
                }
            });
        }



    }
}
