/*
 * A tappable card for one choice: five one-way bindable properties carry its title, body,
 * recommended flag, selected state and tap command for the markup to bind to. The constructor
 * builds the markup and sets the recommended label once. Each change of IsSelected recolours the
 * frame border from one of two application colour resources.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Verify.Fragments
{
    /// <summary>
    /// One choice on the verify choice page: title, body and an optional "recommended" note; the
    /// border shows while IsSelected, and a tap runs TappedCommand.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectionCard : BaseContentView
    {
        /// <summary>
        /// All five properties default to null or false and flow one way, from the binding source
        /// into the card.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(SelectionCard), null, BindingMode.OneWay);
        public static readonly BindableProperty BodyProperty = BindableProperty.Create(nameof(Body), typeof(string), typeof(SelectionCard), null, BindingMode.OneWay);
        public static readonly BindableProperty IsRecommendedProperty = BindableProperty.Create(nameof(IsRecommended), typeof(bool), typeof(SelectionCard), false, BindingMode.OneWay);
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(SelectionCard), false, BindingMode.OneWay);
        public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(SelectionCard), null, BindingMode.OneWay);

        public SelectionCard() : base(nameof(SelectionCard))
        {
            // Must run first: it creates lblRecommended and frmCard, which are null before it.
            InitializeComponent();
            // Set only here, so the label keeps the language active when the card was built.
            lblRecommended.Text = API.Localize(I18NToken.General_Recommended, "RECOMMENDED");
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Body
        {
            get => (string)GetValue(BodyProperty);
            set => SetValue(BodyProperty, value);
        }

        public bool IsRecommended
        {
            get => (bool)GetValue(IsRecommendedProperty);
            set => SetValue(IsRecommendedProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public ICommand TappedCommand
        {
            get => (ICommand)GetValue(TappedCommandProperty);
            set => SetValue(TappedCommandProperty, value);
        }

        /// <summary>
        /// The base call comes first so PropertyChanged listeners get the change. Setting an
        /// unchanged value raises nothing, so the default false never recolours and the border
        /// keeps its markup colour until IsSelected is first set.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
                if (propertyName == IsSelectedProperty.PropertyName)
                {
                    // Both keys must exist in the application's resources as Color values, or the
                    // indexer or the cast throws.
                    frmCard.BorderColor = IsSelected ? (Color)Application.Current.Resources["ConfirmButton"] : (Color)Application.Current.Resources["MediumPurple"];
                }
            });
        }
    }
}
