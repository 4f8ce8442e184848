/*
 * A dashboard banner view that shows at most one of three emblem buttons, chosen by its bindable
 * VerifyEmblemKind value, and keeps a typed copy of its binding context. When VerifyEmblemKind
 * changes, OnPropertyChanged hides the other two emblems and shows the chosen one, while none
 * hides all three. Binding-context changes are routed through ExecuteMethodOnMainThread, which
 * casts the new context to DashboardItem.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class VerifyBannerFragment : Norrotec.Native.Elements.BaseContentView
    {
        public VerifyBannerFragment() : base(nameof(VerifyBannerFragment))
        {
            InitializeComponent();
        }

        #region Variables
        /// <summary>
        /// Null whenever the binding context is not a DashboardItem, because it is set with an
        /// as-cast.
        /// </summary>
        public DashboardItem DashboardItem { get; set; }
        #endregion

        #region Bindings

        /// <summary>
        /// Defaults to none and binds one way, so the bound source sets which emblem is shown.
        /// </summary>
        public static readonly BindableProperty VerifyEmblemKindProperty = BindableProperty.Create(nameof(VerifyEmblemKind), typeof(VerifyEmblemKind), typeof(VerifyBannerFragment), VerifyEmblemKind.none, BindingMode.OneWay);
        public VerifyEmblemKind VerifyEmblemKind
        {
            get => (VerifyEmblemKind)GetValue(VerifyEmblemKindProperty);
            set => SetValue(VerifyEmblemKindProperty, value);
        }

        #endregion

        #region Overrides

        protected override void OnBindingContextChanged()
        {
            ExecuteMethodOnMainThread(nameof(OnBindingContextChanged), () =>
            {
                base.OnBindingContextChanged();


                // The as-cast yields null instead of throwing when the context is some other type.
                DashboardItem = BindingContext as DashboardItem;
            });
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            Norrotec.Native.Core.CoreUtility.ExecuteMethod("VerifyBannerFragment.OnPropertyChanged", () =>
            {
                base.OnPropertyChanged(propertyName);


                // Only changes to this property touch emblem visibility, and every other property
                // name just goes to the base.
                if (propertyName == nameof(VerifyEmblemKind))
                {
                    // Each branch sets all three emblems, so at most one is visible. For example,
                    // clock hides cautionFab and starFab, then shows clockFab.
                    switch (this.VerifyEmblemKind)
                    {
                        case VerifyEmblemKind.star :
                            this.clockFab.IsVisible = false;
                            this.cautionFab.IsVisible = false;
                            this.starFab.IsVisible = true;
                            break;

                        case VerifyEmblemKind.clock:
                            this.cautionFab.IsVisible = false;
                            this.starFab.IsVisible = false;
                            this.clockFab.IsVisible = true;
                            break;

                        case VerifyEmblemKind.caution:
                            this.clockFab.IsVisible = false;
                            this.starFab.IsVisible = false;
                            this.cautionFab.IsVisible = true;
                            break;

                        case VerifyEmblemKind.none:
                            this.clockFab.IsVisible = false;
                            this.starFab.IsVisible = false;
                            this.cautionFab.IsVisible = false;
                            break;

                        // An enum value outside the four named kinds leaves the current visibility
                        // unchanged.
                        default:
                            break;
                    }
                }

            });
        }

        #endregion
    }
}
