/*
 * Code-behind for a compiled XAML view whose five two-way bindable properties size an inner check
 * mark element and a surrounding frame, and round the frame's corners. The properties only hold
 * values. OnPropertyChanged copies each newly set value onto the matching named element from the
 * XAML. A property that is never set leaves that element's XAML sizing as it is.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckmarkInGradientView : BaseContentView
    {
        /// <summary>
        /// The property is registered under nameof(ViewHieght), so the PropertyName that
        /// OnPropertyChanged compares against stays equal to the CLR property's name.
        /// </summary>
        public static readonly BindableProperty ViewHieghtProperty =
          BindableProperty.Create(nameof(ViewHieght), typeof(double), typeof(CheckmarkInGradientView), null, BindingMode.TwoWay);

        public static readonly BindableProperty ViewWidthProperty =
          BindableProperty.Create(nameof(ViewWidth), typeof(double), typeof(CheckmarkInGradientView), null, BindingMode.TwoWay);

        public static readonly BindableProperty CheckmarkHeightProperty =
          BindableProperty.Create(nameof(CheckmarkHeight), typeof(double),
                                  typeof(CheckmarkInGradientView), null, BindingMode.TwoWay);

        public static readonly BindableProperty CheckmarkWidthProperty =
          BindableProperty.Create(nameof(CheckmarkWidth), typeof(double), typeof(CheckmarkInGradientView), null, BindingMode.TwoWay);

        /// <summary>
        /// Typed float, unlike the four double properties. OnPropertyChanged assigns it directly to
        /// frmView.CornerRadius.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty =
          BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(CheckmarkInGradientView), null, BindingMode.TwoWay);

        public CheckmarkInGradientView()
          : base(nameof(CheckmarkInGradientView))
        {
            InitializeComponent();
        }

        public double ViewHieght
        {
            get => (double)GetValue(ViewHieghtProperty);
            set => SetValue(ViewHieghtProperty, value);
        }

        public double ViewWidth
        {
            get => (double)GetValue(ViewWidthProperty);
            set => SetValue(ViewWidthProperty, value);
        }

        public double CheckmarkHeight
        {
            get => (double)GetValue(CheckmarkHeightProperty);
            set => SetValue(CheckmarkHeightProperty, value);
        }

        public double CheckmarkWidth
        {
            get => (double)GetValue(CheckmarkWidthProperty);
            set => SetValue(CheckmarkWidthProperty, value);
        }

        public float CornerRadius
        {
            get => (float)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        /// <summary>
        /// Runs for every property change on this view, not only these five. The body runs through
        /// the base class's ExecuteMethod under this method's name. Changes to other properties
        /// reach the base call and touch no child element.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
              base.OnPropertyChanged(propertyName);

              // Each check is separate, so a single change updates at most one element.
              // CheckmarkHeight and CheckmarkWidth set fabCheckMark's requested size, and the
              // other three act on frmView.
              if (propertyName == CheckmarkHeightProperty.PropertyName)
                  fabCheckMark.HeightRequest = CheckmarkHeight;

              if (propertyName == CheckmarkWidthProperty.PropertyName)
                  fabCheckMark.WidthRequest = CheckmarkWidth;

              if (propertyName == ViewHieghtProperty.PropertyName)
                  frmView.HeightRequest = ViewHieght;

              if (propertyName == ViewWidthProperty.PropertyName)
                  frmView.WidthRequest = ViewWidth;

              if (propertyName == CornerRadiusProperty.PropertyName)
                  frmView.CornerRadius = CornerRadius;
            });
        }
    }
}
