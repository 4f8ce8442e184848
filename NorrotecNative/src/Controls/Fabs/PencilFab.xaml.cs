/*
 * Sizes an SVG pencil image inside a content view from two bindable double properties. The
 * constructor loads the XAML, then copies the current width and height onto the image. Later
 * changes to either property reach the image through the property-changed override. Both steps run
 * their work through the base class's ExecuteMethod.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using FFImageLoading.Transformations;
using Norrotec.Native.Elements;
using System.Runtime.CompilerServices;

namespace Norrotec.Native.Controls.Fabs
{
    public partial class PencilFab : BaseContentView
    {
        /// <summary>
        /// Defaults to 20 and binds two-way, so a bound source also receives values set on the
        /// control.
        /// </summary>
        public static readonly BindableProperty PencilWidthProperty =
            BindableProperty.Create(
                "PencilWidth",
                typeof(double),
                typeof(PencilFab),
                defaultValue: 20d,
                defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty PencilHeightProperty =
            BindableProperty.Create(
                "PencilHeight",
                typeof(double),
                typeof(PencilFab),
                defaultValue: 20d,
                defaultBindingMode: BindingMode.TwoWay);

        public PencilFab() : base("PencilFab")
        {
            // Must run before InitializeUI, which reads svgPencil.
            InitializeComponent();

            InitializeUI();
        }
        
        public double PencilWidth
        {
            get => (double)GetValue(PencilWidthProperty);
            set => SetValue(PencilWidthProperty, value);
        }

        public double PencilHeight
        {
            get => (double)GetValue(PencilHeightProperty);
            set => SetValue(PencilHeightProperty, value);
        }

        /// <summary>
        /// Sets the image size from the defaults at construction. Values assigned later reach the
        /// image only through OnPropertyChanged.
        /// </summary>
        protected void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                svgPencil.HeightRequest = PencilHeight;
                svgPencil.WidthRequest = PencilWidth;
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base override runs first, before the image is resized.
                base.OnPropertyChanged(propertyName);

                // The nameof comparison only matches because the names registered in Create are
                // the same literals. Renaming a property means updating both.
                if (propertyName == nameof(PencilHeight))
                {
                    svgPencil.HeightRequest = PencilHeight;
                }

                if (propertyName == nameof(PencilWidth))
                {
                    svgPencil.WidthRequest = PencilWidth;
                }
            });
        }
    }
}
