/*
 * A card control that exposes its label texts, button text, button visibility, lock state and tap
 * command as bindable properties, and derives three display properties from two of them.
 * InitializeUI sets the derived values once from whatever values are present at construction, and
 * OnPropertyChanged keeps them in step with later changes. IsButtonVisible and the second and
 * third label flags move in opposite directions, and IsLocked chooses between two LockKind values.
 * The derived values go through the base class's SetProperty rather than through bindable
 * properties.
 */
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Cards
{
    #region LockableCard XAML Class

    // Asks Xamarin.Forms to compile this control's XAML at build time instead of parsing it at run
    // time.
    [XamlCompilation(XamlCompilationOptions.Compile)]

    #endregion

    public partial class LockableCard : Elements.BaseContentView
    {

        #region Constructors

        /// <summary>
        /// The constructor runs before any values from XAML attributes or object initializers are
        /// applied, so InitializeUI sees only property defaults. Values set afterwards reach the
        /// derived properties through OnPropertyChanged.
        /// </summary>
        public LockableCard() : base("LockableCard")
        {
            InitializeComponent();
            InitializeUI();
        }

        #endregion

        #region Bindable Properties

        #region ---Is Locked Bindable---

        /// <summary>
        /// Not read directly by the layout logic here; a change to it is mapped to LockKind in
        /// OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty IsLockedProperty = BindableProperty.Create(nameof(IsLocked), typeof(bool), typeof(LockableCard), null, BindingMode.OneWay);

        public bool IsLocked
        {
            get => (bool)GetValue(IsLockedProperty);
            set => SetValue(IsLockedProperty, value);
        }

        #endregion

        #region ---First Text Bindable---

        public static readonly BindableProperty FirstLabelTextProperty = BindableProperty.Create(nameof(FirstLabelText), typeof(string), typeof(LockableCard), default(string), BindingMode.OneWay);

        public string FirstLabelText
        {
            get => (string)GetValue(FirstLabelTextProperty);
            set => SetValue(FirstLabelTextProperty, value);
        }

        #endregion

        #region ---Second Text Bindable---

        public static readonly BindableProperty SecondLabelTextProperty = BindableProperty.Create(nameof(SecondLabelText), typeof(string), typeof(LockableCard), default(string), BindingMode.OneWay);

        public string SecondLabelText
        {
            get => (string)GetValue(SecondLabelTextProperty);
            set => SetValue(SecondLabelTextProperty, value);
        }

        #endregion

        #region ---Third Text Bindable---

        public static readonly BindableProperty ThirdLabelTextProperty = BindableProperty.Create(nameof(ThirdLabelText), typeof(string), typeof(LockableCard), default(string), BindingMode.OneWay);

        public string ThirdLabelText
        {
            get => (string)GetValue(ThirdLabelTextProperty);
            set => SetValue(ThirdLabelTextProperty, value);
        }

        #endregion

        #region ---Button Text Bindable---

        public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(LockableCard), default(string), BindingMode.OneWay);

        public string ButtonText
        {
            get => (string)GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        #endregion

        #region ---Is Button Visible Bindable---

        /// <summary>
        /// Defaults to true, so a freshly built card starts with HasSecondLabel false.
        /// </summary>
        public static readonly BindableProperty IsButtonVisibleProperty = BindableProperty.Create(nameof(IsButtonVisible), typeof(bool), typeof(LockableCard), true, BindingMode.OneWay);

        public bool IsButtonVisible
        {
            get => (bool)GetValue(IsButtonVisibleProperty);
            set => SetValue(IsButtonVisibleProperty, value);
        }

        #endregion

        #region ---On Tapped Command Bindable---

        public static readonly BindableProperty OnTappedCommandProperty = BindableProperty.Create(nameof(OnTappedCommand), typeof(System.Windows.Input.ICommand), typeof(LockableCard), default(System.Windows.Input.ICommand), BindingMode.OneWay);

        public System.Windows.Input.ICommand OnTappedCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(OnTappedCommandProperty);
            set => SetValue(OnTappedCommandProperty, value);
        }

        #endregion
        #endregion

        #region Private

        /// <summary>
        /// Plain fields rather than bindable properties. They are derived from IsButtonVisible and
        /// are written only through the setters below.
        /// </summary>
        private bool _hasSecondLabel, _hasThirdLabel;

        /// <summary>
        /// Holds one of two values, locked_grey or unlocked_blue, chosen from IsLocked.
        /// </summary>
        private LockKind _lockKind;

        #endregion

        #region Public Properties

        #region ---Has Second Label Property---

        public bool HasSecondLabel
        {
            get => _hasSecondLabel;
            set => SetProperty(ref _hasSecondLabel, value);
        }

        #endregion

        #region ---Has Third Label Property---

        public bool HasThirdLabel
        {
            get => _hasThirdLabel;
            set => SetProperty(ref _hasThirdLabel, value);
        }

        #endregion

        #region ---Lock Kind Property---

        public LockKind LockKind
        {
            get => _lockKind;
            set => SetProperty(ref _lockKind, value);
        }

        #endregion

        #endregion

        #region Protected - Methods
        #region ---UI---

        /// <summary>
        /// Sets HasSecondLabel to the inverse of IsButtonVisible and picks LockKind from IsLocked.
        /// HasThirdLabel is not touched here and keeps its field default of false until
        /// IsButtonVisible changes.
        /// </summary>
        protected void InitializeUI() => ExecuteMethod(nameof(InitializeUI), () =>
          {
              //Set default UI elements
              if (IsButtonVisible)
                  HasSecondLabel = false;
              else HasSecondLabel = true;

              if (IsLocked)
                  LockKind = LockKind.locked_grey;
              else LockKind = LockKind.unlocked_blue;
          });

        #endregion

        #region ---Bindable Property To Update UI---

        /// <summary>
        /// Only changes to IsButtonVisible and IsLocked are handled below. Any other property name,
        /// including the derived ones, is passed to the base class only.
        /// </summary>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
           => ExecuteMethod(nameof(OnPropertyChanged), () =>
          {
              // The base call comes first, so the change to the bindable property is raised before
              // the derived properties are updated.
              base.OnPropertyChanged(propertyName);

              //IsButtonVisibleProperty
              if (propertyName == IsButtonVisibleProperty.PropertyName)
              {
                  // Example: setting IsButtonVisible to false makes HasSecondLabel and
                  // HasThirdLabel both true; setting it back to true makes both false.
                  if (IsButtonVisible)
                  {
                      HasSecondLabel = false;
                      HasThirdLabel = false;
                  }
                  else
                  {
                      HasSecondLabel = true;
                      HasThirdLabel = true;
                  }
              }
              // Uses the same mapping as InitializeUI: true gives locked_grey and false gives
              // unlocked_blue.
              if (propertyName == IsLockedProperty.PropertyName)
              {
                  if (IsLocked)
                      LockKind = LockKind.locked_grey;
                  else LockKind = LockKind.unlocked_blue;
              }
          });
        #endregion
        #endregion

    }
}
