/*
 * Shows a row of three pip images, drawing one with the selected image and the others with the
 * resting image when the index is 0, 1 or 2. Setting the bindable ActivePip raises a property
 * change, which the override sends to ApplyActivePip to swap the image sources. The constructor
 * applies index 0 once the pips exist.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Controls.Editors
{
    public partial class PipEditor : BaseContentView
    {
        public static readonly BindableProperty ActivePipProperty =
            BindableProperty.Create(nameof(ActivePip), typeof(int), typeof(PipEditor), null, BindingMode.OneWay);

        /// <summary>
        /// These sources are assigned to the pips, so reassigning these fields changes nothing on
        /// screen until ApplyActivePip runs again.
        /// </summary>
        public string PipSelected = "resource://Norrotec.Native.SVG.onboard.enabled.svg";
        public string PipResting = "resource://Norrotec.Native.SVG.onboard.disabled.svg";

        public PipEditor() : base(nameof(PipEditor))
        {
            InitializeComponent();
			// Runs after InitializeComponent because it assigns to the named pips that the call
			// creates.
			ApplyActivePip(0);
		}

		public int ActivePip
        {
            get => (int)GetValue(ActivePipProperty);
            set => SetValue(ActivePipProperty, value);
        }

        public void ApplyActivePip(int activePip)
        {
            ExecuteMethod(nameof(ApplyActivePip), () =>
            {
                // Values other than 0, 1 or 2 match no case, so every pip keeps its current image.
                // For example, 3 leaves the previous selection shown.
                switch (activePip)
                {
                    case 0:
                        PipZero.Source = PipSelected;
                        PipOne.Source = PipResting;
                        PipTwo.Source = PipResting;
                        break;
                    case 1:
                        PipZero.Source = PipResting;
                        PipOne.Source = PipSelected;
                        PipTwo.Source = PipResting;
                        break;
                    case 2:
                        PipZero.Source = PipResting;
                        PipOne.Source = PipResting;
                        PipTwo.Source = PipSelected;
                        break;
                }
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
                // Only ActivePip changes redraw the pips.
                if (propertyName == nameof(ActivePip))
                {
                    ApplyActivePip(ActivePip);
                }
            });
        }
    }
}
