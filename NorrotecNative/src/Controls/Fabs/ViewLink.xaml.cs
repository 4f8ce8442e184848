/*
 * Picks a localized caption from DisplayType and shows or hides the link frame. Setting
 * DisplayType or IsLinkVisible raises OnPropertyChanged, which calls ApplyVisuals to rewrite
 * lblLink's text and frmLink's visibility. Both steps run inside CoreUtility.ExecuteMethod, so an
 * exception there is logged and never reaches the binding that set the value.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Norrotec.Native.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    /// <summary>
    /// Link under a mission question that opens the mission's preroll (text, image, link or
    /// video). The link shows only while IsLinkVisible (true by default) is set and DisplayType is
    /// not None.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewLink : ContentView
    {
        /// <summary>
        /// None comes first and so is the enum's zero value, which matches the bindable property's
        /// default.
        /// </summary>
        public enum DisplayTypeOption
        {
            None,
            Text,
            Image,
            Link,
            Video
        }

        public static readonly BindableProperty DisplayTypeProperty = BindableProperty.Create(nameof(DisplayType), typeof(DisplayTypeOption), typeof(ViewLink), DisplayTypeOption.None, BindingMode.OneWay);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ViewLink), null, BindingMode.OneWay);
        /// <summary>
        /// Defaults to true, so DisplayType alone decides visibility until a binding sets this to
        /// false.
        /// </summary>
        public static readonly BindableProperty IsLinkVisibleProperty = BindableProperty.Create(nameof(IsLinkVisible), typeof(bool), typeof(ViewLink), true, BindingMode.OneWay);

        public ViewLink()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each instance creates its own NorrotecAPI, used only to look up the localized captions.
        /// </summary>
        public NorrotecAPI API { get; } = new NorrotecAPI();

        public DisplayTypeOption DisplayType
        {
            get => (DisplayTypeOption)GetValue(DisplayTypeProperty);
            set => SetValue(DisplayTypeProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public bool IsLinkVisible
        {
            get => (bool)GetValue(IsLinkVisibleProperty);
            set => SetValue(IsLinkVisibleProperty, value);
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            CoreUtility.ExecuteMethod($"{nameof(ViewLink)}.{nameof(OnPropertyChanged)}", () =>
            {
                base.OnPropertyChanged(propertyName);
                // Only these two properties affect the visuals. Bindable properties notify only on
                // a real change, so the label and frame keep their XAML state until DisplayType or
                // IsLinkVisible differs from its default.
                if (propertyName == DisplayTypeProperty.PropertyName || propertyName == IsLinkVisibleProperty.PropertyName)
                {
                    ApplyVisuals();
                }
            });
        }

        protected void ApplyVisuals()
        {
            CoreUtility.ExecuteMethod($"{nameof(ViewLink)}.{nameof(ApplyVisuals)}", () =>
            {
                // Each case pairs an I18N token with the English text passed to Localize. None,
                // and any cast value outside the enum, falls to default and clears the text.
                switch (DisplayType)
                {
                    case DisplayTypeOption.Text:
                        lblLink.Text = API.Localize(I18NToken.Preroll_Text_Splash_ViewText, "VIEW TEXT");
                        break;
                    case DisplayTypeOption.Image:
                        lblLink.Text = API.Localize(I18NToken.Preroll_Image_Splash_ViewPhoto, "VIEW PHOTO");
                        break;
                    case DisplayTypeOption.Link:
                        lblLink.Text = API.Localize(I18NToken.Preroll_Link_Splash_ViewLink, "VIEW LINK");
                        break;
                    case DisplayTypeOption.Video:
                        lblLink.Text = API.Localize(I18NToken.Preroll_Media_Splash_ViewMedia, "VIEW VIDEO");
                        break;
                    default:
                        lblLink.Text = string.Empty;
                        break;
                }
                // Both conditions must hold: with DisplayType Video and IsLinkVisible false, the
                // text is still set to the video caption but the frame is hidden.
                frmLink.IsVisible = IsLinkVisible && DisplayType != DisplayTypeOption.None;
            });
        }
    }
}
