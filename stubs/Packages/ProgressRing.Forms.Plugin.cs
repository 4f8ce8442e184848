// Stand-in for the NuGet package ProgressRing.Forms.Plugin (a progress bar drawn as a ring), which
// no registry here serves: a ProgressBar (Progress comes from it) with the ring colours and
// thickness NorrotecNative's XAML sets, as holders of their values.
using Xamarin.Forms;

// The XAML names this namespace with assembly=ProgressRing.Forms.Plugin; this one assembly answers for it.
[assembly: XmlnsDefinition("clr-namespace:ProgressRingControl.Forms.Plugin;assembly=ProgressRing.Forms.Plugin", "ProgressRingControl.Forms.Plugin")]

namespace ProgressRingControl.Forms.Plugin
{
    public class ProgressRing : ProgressBar
    {
        public static readonly BindableProperty RingThicknessProperty = BindableProperty.Create(nameof(RingThickness), typeof(double), typeof(ProgressRing), 5.0);

        public static readonly BindableProperty RingBaseColorProperty = BindableProperty.Create(nameof(RingBaseColor), typeof(Color), typeof(ProgressRing), Color.Gray);

        public static readonly BindableProperty RingProgressColorProperty = BindableProperty.Create(nameof(RingProgressColor), typeof(Color), typeof(ProgressRing), Color.Accent);

        public double RingThickness
        {
            get { return (double)GetValue(RingThicknessProperty); }
            set { SetValue(RingThicknessProperty, value); }
        }

        public Color RingBaseColor
        {
            get { return (Color)GetValue(RingBaseColorProperty); }
            set { SetValue(RingBaseColorProperty, value); }
        }

        public Color RingProgressColor
        {
            get { return (Color)GetValue(RingProgressColorProperty); }
            set { SetValue(RingProgressColorProperty, value); }
        }
    }
}
