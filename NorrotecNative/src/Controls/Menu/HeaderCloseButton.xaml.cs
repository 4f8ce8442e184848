/*
 * A header button that shows a close or back icon and leaves the current screen when its command
 * runs. The icon file depends on CloseIcon and CloseColor: it is chosen once in the constructor
 * and chosen again whenever either property changes. CloseCommand calls NavigateBack, which reads
 * CloseNavigation at tap time to decide whether to pop a page or a modal.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Menu
{
    public partial class HeaderCloseButton : BaseContentView
    {
		//BindableProperties
		public static readonly BindableProperty CloseColorProperty = BindableProperty.Create(propertyName: nameof(CloseColor), returnType: typeof(CloseIconColor), declaringType: typeof(HeaderCloseButton), defaultValue: CloseIconColor.black);

		//BindableProperties
		public static readonly BindableProperty CloseIconProperty = BindableProperty.Create(propertyName: nameof(CloseIcon), returnType: typeof(CloseIconKind), declaringType: typeof(HeaderCloseButton), defaultValue: CloseIconKind.x);

		//BindableProperties
		public static readonly BindableProperty CloseNavigationProperty = BindableProperty.Create(propertyName: nameof(CloseNavigation), returnType: typeof(CloseNavigationType), declaringType: typeof(HeaderCloseButton));
		/// <summary>
		/// Created on the first read of CloseCommand and then reused, so every binding gets the
		/// same Command instance.
		/// </summary>
		Command _closeCommand;

        public HeaderCloseButton() : base("HeaderCloseButton")
        {
            InitializeComponent ();
            // Must follow InitializeComponent because it assigns HeaderSVG.Source. At this point
            // CloseIcon and CloseColor still hold their defaults (x, black), so the black close
            // icon shows until bound values arrive.
            ApplySourceSVG();
            TrackPrefix = "HeaderCloseButton";
        }

        public Command CloseCommand => _closeCommand ?? (_closeCommand = new Command(NavigateBack));

        public CloseIconColor CloseColor
        {
            get => (CloseIconColor)GetValue(CloseColorProperty);
            set => SetValue(CloseColorProperty, value);
        }

        public CloseIconKind CloseIcon
        {
            get => (CloseIconKind)GetValue(CloseIconProperty);
            set => SetValue(CloseIconProperty, value);
        }

        public CloseNavigationType CloseNavigation
        {
            get => (CloseNavigationType)GetValue(CloseNavigationProperty);
            set => SetValue(CloseNavigationProperty, value);
        }

        public void ApplySourceSVG()
        {
            ExecuteMethod(nameof(ApplySourceSVG), () =>
            {
				// Any colour other than black takes the else branch. For example, arrow with white
				// gives arrow_back.svg, and x with black gives close_icon_black.svg. An unlisted
				// icon kind falls back to the black close icon.
				switch (CloseIcon)
				{ 
				    case CloseIconKind.x:
				        if (CloseColor == CloseIconColor.black)
				        {
				            HeaderSVG.Source = "resource://Norrotec.Native.SVG.editor.close_icon_black.svg";
				        }
				        else
				        {
				            HeaderSVG.Source = "resource://Norrotec.Native.SVG.editor.close_icon_white.svg";
				        }
				        break;
				    
				    case CloseIconKind.arrow:
				        if (CloseColor == CloseIconColor.black)
				        {
				            HeaderSVG.Source = "resource://Norrotec.Native.SVG.editor.left_caret_black_no_boarder.svg";
				        }
				        else
				        {
				            HeaderSVG.Source = "resource://Norrotec.Native.SVG.editor.arrow_back.svg";
				        }
				        break;
				    
				    default:
				        HeaderSVG.Source = "resource://Norrotec.Native.SVG.editor.close_icon_black.svg";
				        break;
				}
            });
        }

        public void NavigateBack()
        {
            ExecuteMethod(nameof(NavigateBack), () =>
            {
	            // Modal pops the modal stack, while page and any other value pop the page stack.
	            switch (CloseNavigation)
	            {
		            case CloseNavigationType.page:
			            Navigation.PopAsync();
			            break;
		            case CloseNavigationType.modal:
			            Navigation.PopModalAsync();
			            break;
		            default:
			            Navigation.PopAsync();
			            break;
	            }
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base call runs first so bindings still get the change notice before the icon
                // is refreshed.
                base.OnPropertyChanged(propertyName);

                // Only the two properties that affect the image trigger a refresh. CloseNavigation
                // needs none because NavigateBack reads it when called.
                if (propertyName == nameof(CloseColor) || propertyName == nameof(CloseIcon))
                {
                    ApplySourceSVG();
                }
            });
        }
    }
}
