/*
 * A dashboard content view whose header title, body, button text, button command and
 * button-enabled flag are bindable properties that a hosting page can set or bind to. Each CLR
 * property below only reads and writes its matching BindableProperty through GetValue and
 * SetValue.
 */
using System.Windows.Input;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GetVerifiedFragment : BaseContentView
    {
        #region Properties

        /// <summary>
        /// No default value is given, so HeaderTitle reads null until it is set; the same holds for
        /// HeaderBody, ButtonText and ButtonTappedCommand.
        /// </summary>
        public static readonly BindableProperty HeaderTitleProperty =
            BindableProperty.Create(nameof(HeaderTitle), typeof(string), typeof(GetVerifiedFragment));


        public static readonly BindableProperty HeaderBodyProperty =
            BindableProperty.Create(nameof(HeaderBody), typeof(string), typeof(GetVerifiedFragment));

        public static readonly BindableProperty ButtonTextProperty =
            BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(GetVerifiedFragment));


        /// <summary>
        /// The hosting page supplies the tap action as an ICommand, so this view holds no tap logic
        /// of its own.
        /// </summary>
        public static readonly BindableProperty ButtonTappedCommandProperty =
            BindableProperty.Create(nameof(ButtonTappedCommand), typeof(ICommand), typeof(GetVerifiedFragment));

        public string HeaderTitle
        {
            get => (string) GetValue(HeaderTitleProperty);
            set => SetValue(HeaderTitleProperty, value);
        }

        public string HeaderBody
        {
            get => (string) GetValue(HeaderBodyProperty);
            set => SetValue(HeaderBodyProperty, value);
        }

        public string ButtonText
        {
            get => (string) GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        public ICommand ButtonTappedCommand
        {
            get => (ICommand) GetValue(ButtonTappedCommandProperty);
            set => SetValue(ButtonTappedCommandProperty, value);
        }


        /// <summary>
        /// Defaults to true, so the button counts as enabled unless a caller or binding sets it to
        /// false.
        /// </summary>
        public static readonly BindableProperty IsButtonEnabledProperty =
            BindableProperty.Create(nameof(IsButtonEnabled), typeof(bool), typeof(GetVerifiedFragment), defaultValue: true);

        public bool IsButtonEnabled
        {
            get => (bool)GetValue(IsButtonEnabledProperty);
            set => SetValue(IsButtonEnabledProperty, value);
        }
        #endregion

        #region Init

        /// <summary>
        /// The type's name goes to the base constructor first, and InitializeComponent then loads
        /// the XAML that the XamlCompilation attribute compiles at build time.
        /// </summary>
        public GetVerifiedFragment() : base(nameof(GetVerifiedFragment))
        {
            InitializeComponent();
        }


        #endregion
    }
}
