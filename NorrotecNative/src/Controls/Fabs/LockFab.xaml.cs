/*
 * Shows one lock icon as an SVG image whose picture and size come from three bindable properties.
 * The constructor loads the XAML, then InitializeUI picks the SVG source through ApplyLockKind and
 * sets the requested height and width. Later property changes are routed through OnPropertyChanged
 * to the same svgLock element.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LockFab : BaseContentView
    {
        public static readonly BindableProperty LockKindProperty =
            BindableProperty.Create(nameof(LockKind), typeof(LockKind), typeof(LockFab), defaultValue: null);

        /// <summary>
        /// The default of 24 holds only while nothing else sets the size. A containing control that
        /// copies its own sizes in, such as the circled variant, replaces it.
        /// </summary>
        public static readonly BindableProperty LockWidthProperty =
            BindableProperty.Create(nameof(LockWidth), typeof(double), typeof(LockFab), defaultValue: 24d);

        public static readonly BindableProperty LockHeightProperty =
            BindableProperty.Create(nameof(LockHeight), typeof(double), typeof(LockFab), defaultValue: 24d);

        public LockFab() : base(nameof(LockFab))
        {
            // svgLock is created here, so InitializeUI has to run after this call.
            InitializeComponent();
            InitializeUI();
        }

        public LockKind LockKind
        {
            get => (LockKind)GetValue(LockKindProperty);
            set => SetValue(LockKindProperty, value);
        }

        public double LockWidth
        {
            get => (double)GetValue(LockWidthProperty);
            set => SetValue(LockWidthProperty, value);
        }

        public double LockHeight
        {
            get => (double)GetValue(LockHeightProperty);
            set => SetValue(LockHeightProperty, value);
        }

        protected void InitializeUI()
        {
            ExecuteMethod(nameof(this.InitializeUI), () =>
            {
                ApplyLockKind();

                svgLock.HeightRequest = LockHeight;
                svgLock.WidthRequest = LockWidth;
            });
        }

        protected void ApplyLockKind()
        {
            ExecuteMethod(nameof(this.ApplyLockKind), () =>
            {
                // Each listed kind maps to an embedded SVG resource path. Any other value matches
                // no case and leaves Source unchanged, so the icon shown before stays on screen.
                switch (LockKind)
                {
                    case LockKind.locked_grey:
                        svgLock.Source = "resource://Norrotec.Native.SVG.fabs.lock.locked.lock_locked_grey.svg";
                        break;

                    case LockKind.locked_white:
                        svgLock.Source = "resource://Norrotec.Native.SVG.fabs.lock.locked.lock_locked_white.svg";
                        break;

                    case LockKind.unlocked_blue:
                        svgLock.Source = "resource://Norrotec.Native.SVG.fabs.lock.unlocked.lock_unlocked_blue.svg";
                        break;
                }
            });
        }
        
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(this.OnPropertyChanged), () =>
            {
                // The base call runs first. After it, at most one branch matches, because each
                // branch compares against a different property name.
                base.OnPropertyChanged(propertyName);

                if (propertyName == nameof(LockHeight))
                {
                    svgLock.HeightRequest = LockHeight;
                }

                if (propertyName == nameof(LockWidth))
                {
                    svgLock.WidthRequest = LockWidth;
                }

                if (propertyName == nameof(LockKind))
                {
                    // This reuses the same mapping as construction, so the constructor and later
                    // changes choose icons the same way.
                    ApplyLockKind();
                }
            });
        }
    }
}
