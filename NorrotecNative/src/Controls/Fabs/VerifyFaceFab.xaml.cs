using System.Runtime.CompilerServices;
using FFImageLoading.Svg.Forms;
using Norrotec.Native.Elements;
using Norrotec.Native.Helpers;
using Norrotec.SDK.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Color = Xamarin.Forms.Color;
using Application = Xamarin.Forms.Application;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyFaceFab : BaseContentView
    {
        /// <summary>
        /// Defaults to no_smile (the neutral face), which is the picture shown until a binding or
        /// caller sets another value.
        /// </summary>
        public static readonly BindableProperty FaceKindProperty =
            BindableProperty.Create(
                nameof(FaceKind),
                typeof(VisionVerificationKind),
                typeof(VerifyFaceFab),
                VisionVerificationKind.no_smile,
                BindingMode.OneWay);

        public VerifyFaceFab() : base(nameof(VerifyFaceFab))
        {
            // svgImage exists only after InitializeComponent, so the image can be set only after
            // this call.
            InitializeComponent();
            // The constructor draws the picture once because the no_smile default never raises a
            // property change, so nothing else would set an image for it.
            SetImageSource();
        }

        public VisionVerificationKind FaceKind
        {
            get => (VisionVerificationKind) GetValue(FaceKindProperty);
            set => SetValue(FaceKindProperty, value);
        }

        protected void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                SetImageSource();
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
                // Only a change to FaceKind reloads the picture; base.OnPropertyChanged runs first
                // so bindings and listeners see the new value before the image is swapped.
                if (propertyName == FaceKindProperty.PropertyName) SetImageSource();
            });
        }

        protected void SetImageSource()
        {
            ExecuteMethod(nameof(SetImageSource), () =>
            {
                // A FaceKind other than smile or no_smile leaves the current image unchanged.
                switch (FaceKind)
                {
                    case VisionVerificationKind.smile:
                        svgImage.Source = "resource://Norrotec.Native.SVG.verify.smile_face.svg";
                        break;
                    case VisionVerificationKind.no_smile:
                        svgImage.Source = "resource://Norrotec.Native.SVG.verify.neutral_face.svg";
                        break;
                }
            });
        }
    }
}
