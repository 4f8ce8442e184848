/*
 * Shows an arrow icon whose image follows the bindable ArrowKind value and exposes a bindable
 * TapCommand. When ArrowKind is set to a different value, the bindable-property system raises
 * OnPropertyChanged with that name, which routes to ApplyArrowVisual to swap the embedded SVG on
 * icnArrow.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    public partial class ArrowFab : BaseContentView
    {
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(ArrowFab), null, BindingMode.OneWay);
        public static readonly BindableProperty ArrowKindProperty = BindableProperty.Create(nameof(ArrowKind), typeof(ArrowKind), typeof(ArrowFab), null, BindingMode.OneWay);

        public ArrowFab() : base(nameof(ArrowFab))
        {
            InitializeComponent();
        }

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }

        public ArrowKind ArrowKind
        {
            get => (ArrowKind)GetValue(ArrowKindProperty);
            set => SetValue(ArrowKindProperty, value);
        }

        /// <summary>
        /// Maps the current ArrowKind to an embedded SVG resource path for icnArrow; any kind other
        /// than the two handled here leaves the previous image in place.
        /// </summary>
        protected void ApplyArrowVisual()
        {
            ExecuteMethod(nameof(ApplyArrowVisual), () =>
            {
                switch (ArrowKind)
                {
                    case ArrowKind.left_white:
                        icnArrow.Source = "resource://Norrotec.Native.SVG.fabs.arrow_view.left.arrow_left_white.svg";
                        break;
                    case ArrowKind.right_white:
                        icnArrow.Source = "resource://Norrotec.Native.SVG.fabs.arrow_view.right.arrow_right_white.svg";
                        break;
                }
            });
        }

        /// <summary>
        /// Calls the base first so normal property-change notification still happens, then reacts
        /// only to ArrowKind; other property names need no visual update here.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
                switch (propertyName)
                {
                    case nameof(ArrowKind):
                        ApplyArrowVisual();
                        break;
                }
            });
        }
    }
}
