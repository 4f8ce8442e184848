/*
 * Shows a chevron image whose embedded SVG file and optional tint are chosen from the bindable
 * ChevronKind value. Setting ChevronKind goes through SetValue, which raises the OnPropertyChanged
 * override; that override calls ApplyChevronVisual for this property only. ApplyChevronVisual
 * first clears the image's transformations and then maps the kind to a resource path. Two kinds
 * reuse the white down-chevron file and add a solid tint instead of shipping their own file. The
 * view also exposes a bindable TapCommand.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChevronView : BaseContentView
    {
        /// <summary>
        /// No default value is given, so TapCommand reads as null until it is bound or set.
        /// </summary>
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(ChevronView));

        /// <summary>
        /// No default value and no property-changed callback are supplied here: the enum's default
        /// applies until a value is set, and the redraw is driven from the OnPropertyChanged
        /// override instead.
        /// </summary>
        public static readonly BindableProperty ChevronKindProperty = BindableProperty.Create(nameof(ChevronKind), typeof(ChevronKind), typeof(ChevronView));

        public ChevronView() : base(nameof(ChevronView))
        {
            // Creates the XAML tree, including the chevronSVG element that ApplyChevronVisual
            // writes to, so it has to run before any ChevronKind change reaches that method.
            InitializeComponent();
        }

        #region Props
        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }

        public ChevronKind ChevronKind
        {
            get => (ChevronKind)GetValue(ChevronKindProperty);
            set => SetValue(ChevronKindProperty, value);
        }
        #endregion

        #region Impl
        /// <summary>
        /// Rebuilds the image from the current ChevronKind each time it runs, so the result depends
        /// only on the kind and not on what was shown before.
        /// </summary>
        protected void ApplyChevronVisual()
        {
            // since we have to remove specific transform at bind method that uses in the same time by everyone
            ExecuteMethod(nameof(ApplyChevronVisual), () =>
            {
                // Clearing is needed because the two tinted kinds add a TintTransformation;
                // without it, switching from down_purple_blue to down_blue would keep the tint,
                // and setting a tinted kind again would stack a second tint.
                chevronSVG.Transformations.Clear();

                // set image
                switch (ChevronKind)
                {
                    // A kind with no case here leaves Source unchanged, though the transformations
                    // have already been cleared above.
                    case ChevronKind.down_black:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.down.chevron_down_black.svg";
                            break;
                        }
                    case ChevronKind.down_blue:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.down.chevron_down_blue.svg";
                            break;
                        }
                    case ChevronKind.down_blue_grey:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.down.chevron_down_blue_grey.svg";
                            break;
                        }
                    case ChevronKind.down_grey:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.down.chevron_down_grey.svg";
                            break;
                        }
                    case ChevronKind.down_white:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.down.chevron_down_white.svg";
                            break;
                        }
                    case ChevronKind.down_purple_blue:
                        {
                            // The tint is added before Source is assigned, and the same order is
                            // used in the other tinted case.
                            chevronSVG.Transformations.Add(new TintTransformation { HexColor = "#A0A9E3", EnableSolidColor = true  });
                            // This is the same white file used by down_white, so the visible color
                            // comes only from the tint added above.
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.down.chevron_down_white.svg";
                            break;
                        }
                    case ChevronKind.down_dark_grey:
                        {
                            chevronSVG.Transformations.Add(new TintTransformation { HexColor = "#9A99A1", EnableSolidColor = true  });
                            // Same pattern as down_purple_blue, with a different tint color on the
                            // white down-chevron file.
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.down.chevron_down_white.svg";
                            break;
                        }
                    case ChevronKind.left_black:
                        {
                            // The left and right kinds mirror the down kinds, with each color in
                            // its own file under a direction-specific folder and no tinted
                            // variants.
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.left.chevron_left_black.svg";
                            break;
                        }
                    case ChevronKind.left_blue:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.left.chevron_left_blue.svg";
                            break;
                        }
                    case ChevronKind.left_blue_grey:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.left.chevron_left_blue_grey.svg";
                            break;
                        }
                    case ChevronKind.left_grey:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.left.chevron_left_grey.svg";
                            break;
                        }
                    case ChevronKind.left_white:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.left.chevron_left_white.svg";
                            break;
                        }
                    case ChevronKind.right_black:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.right.chevron_right_black.svg";
                            break;
                        }
                    case ChevronKind.right_blue:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.right.chevron_right_blue.svg";
                            break;
                        }
                    case ChevronKind.right_blue_grey:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.right.chevron_right_blue_grey.svg";
                            break;
                        }
                    case ChevronKind.right_grey:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.right.chevron_right_grey.svg";
                            break;
                        }
                    case ChevronKind.right_white:
                        {
                            chevronSVG.Source = "resource://Norrotec.Native.SVG.fabs.chevron_view.right.chevron_right_white.svg";
                            break;
                        }
                }
            });
        }
        #endregion

        #region Overriden
        /// <summary>
        /// Every property change on this view passes through here. For example, setting ChevronKind
        /// to left_blue calls SetValue, which raises this method with "ChevronKind". The base
        /// handler runs first, and then ApplyChevronVisual assigns the left-blue resource.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // Calling the base first keeps the normal change notification for every property,
                // including the ones ignored below.
                base.OnPropertyChanged(propertyName);
                // PropertyName is the nameof(ChevronKind) string given at registration, so only
                // this property triggers a redraw.
                if(propertyName == ChevronKindProperty.PropertyName)
                {
                    ApplyChevronVisual();
                }
            });
        }
        #endregion
    }
}
