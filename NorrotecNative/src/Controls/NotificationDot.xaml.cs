/*
 * Shows a dot whose XAML frame takes its background from a bindable Color property. Each property
 * change runs through the inherited ExecuteMethod wrapper, and a change to Color repaints the
 * frame.
 */
using Norrotec.Native.Elements;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls
{
    public partial class NotificationDot : BaseContentView
    {
        #region Properties
        #region Color property

        // Using a BindableProperty as the backing store for Color.
        // This enables animation, styling, binding, etc.
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(NotificationDot), propertyChanged: null,
            defaultBindingMode: BindingMode.TwoWay);

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        #endregion
        #endregion

        public NotificationDot() : base(nameof(NotificationDot))
        {
            // Builds the XAML tree, including the frame field that OnPropertyChanged writes to.
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), delegate
            {
                base.OnPropertyChanged(propertyName);

                // Only Color changes touch the frame, so setting Color to Red gives a red frame
                // background.
                if (propertyName == ColorProperty.PropertyName)
                {
                    frame.BackgroundColor = Color;
                }
            });
        }
    }
}
