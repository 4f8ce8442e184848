/*
 * A reusable card view whose texts, colors, commands and emblem come in through bindable
 * properties. Changing EmblemKind sets five plain visibility flags through the base SetProperty,
 * and these flags pick which icons the top bar shows. CardH1 and CardBody are copied straight into
 * the lblH1 and lblBody labels whenever they change. Both overridden hooks run their body through
 * the base ExecuteMethod, tagged with the method's own name.
 */
using Norrotec.Native.Models.UI;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Cards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LearnCard : Elements.BaseContentView
    {
        /// <summary>
        /// Passes "LearnCard" to the base view, then loads the compiled XAML, which creates the
        /// lblH1 and lblBody fields that OnPropertyChanged writes to.
        /// </summary>
        public LearnCard() : base("LearnCard")
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged() => ExecuteMethod(nameof(OnBindingContextChanged), () =>
        {
            base.OnBindingContextChanged();
        });


        /// <summary>
        /// These visibility flags are not bindable properties. Only the EmblemKind switch sets
        /// them, so they stay false until EmblemKind first changes value.
        /// </summary>
        private bool _isTopBarVisible;
        public bool IsTopBarVisible { get { return _isTopBarVisible; } set { SetProperty(ref _isTopBarVisible, value); } }

        private bool _isShieldStarVisible;
        public bool IsShieldStarVisible { get { return _isShieldStarVisible; } set { SetProperty(ref _isShieldStarVisible, value); } }

        private bool _isClockVisible;
        public bool IsClockVisible { get { return _isClockVisible; } set { SetProperty(ref _isClockVisible, value); } }
        
        private bool _isCautionVisible;
        public bool IsCautionVisible { get { return _isCautionVisible; } set { SetProperty(ref _isCautionVisible, value); } }

        private bool _isCloseVisible;
        public bool IsCloseVisible { get { return _isCloseVisible; } set { SetProperty(ref _isCloseVisible, value); } }


        /// <summary>
        /// The text properties are one-way, so values flow from the page's bindings into the card
        /// and not back.
        /// </summary>
        public static readonly BindableProperty CardH1Property = BindableProperty.Create(nameof(CardH1), typeof(string), typeof(LearnCard), default(string), BindingMode.OneWay);
        public string CardH1 { get { return (string)GetValue(CardH1Property); } set { SetValue(CardH1Property, value); } }

        public static readonly BindableProperty CardBodyProperty = BindableProperty.Create(nameof(CardBody), typeof(string), typeof(LearnCard), default(string), BindingMode.OneWay);
        public string CardBody { get { return (string)GetValue(CardBodyProperty); } set { SetValue(CardBodyProperty, value); } }

        public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(LearnCard), default(string), BindingMode.OneWay);
        public string ButtonText { get { return (string)GetValue(ButtonTextProperty); } set { SetValue(ButtonTextProperty, value); } }

        public static readonly BindableProperty CardBackgroundColorProperty = BindableProperty.Create(nameof(CardBackgroundColor), typeof(Color), typeof(LearnCard), null, BindingMode.OneWay);
        public Color CardBackgroundColor { get { return (Color)GetValue(CardBackgroundColorProperty); } set { SetValue(CardBackgroundColorProperty, value); } }

        /// <summary>
        /// The command properties declare no default value, so TapCommand and CloseCommand are null
        /// until something binds or sets them.
        /// </summary>
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(Command), typeof(LearnCard));
        public Command TapCommand { get { return (Command)GetValue(TapCommandProperty); } set { SetValue(TapCommandProperty, value); } }

        public static readonly BindableProperty CloseCommandProperty = BindableProperty.Create(nameof(CloseCommand), typeof(Command), typeof(LearnCard));
        public Command CloseCommand { get { return (Command)GetValue(CloseCommandProperty); } set { SetValue(CloseCommandProperty, value); } }

        /// <summary>
        /// Only a change of this value reruns the visibility switch. Setting the same kind again
        /// does not raise a property change, so the flags are left as they are.
        /// </summary>
        public static readonly BindableProperty EmblemKindProperty = BindableProperty.Create(nameof(EmblemKind), typeof(LearnCardEmblemKind), typeof(LearnCard), default(LearnCardEmblemKind), BindingMode.OneWay);
        public LearnCardEmblemKind EmblemKind { get { return (LearnCardEmblemKind)GetValue(EmblemKindProperty); } set { SetValue(EmblemKindProperty, value); } }


        protected override void OnPropertyChanged([CallerMemberName] string propertyName = default) => ExecuteMethod(nameof(OnPropertyChanged), () =>
        {
            // The base call comes first, so the usual change notification for propertyName goes
            // out before the flags or labels are updated.
            base.OnPropertyChanged(propertyName); 

            if (propertyName == nameof(EmblemKind))
            {
                // Each case sets all five flags, so switching kinds never leaves an icon from the
                // previous kind showing. For example, going from clock to caution clears
                // IsClockVisible and IsCloseVisible and sets IsCautionVisible, while the top bar
                // stays visible in every case. An enum value with no case leaves the flags as they
                // were.
                switch (EmblemKind)
                {
                    case LearnCardEmblemKind.none:
                        IsTopBarVisible = true;
                        IsCautionVisible = false;
                        IsClockVisible = false;
                        IsShieldStarVisible = false;
                        IsCloseVisible = false;
                        break;
                    case LearnCardEmblemKind.shield:
                        IsCautionVisible = false;
                        IsClockVisible = false;
                        IsCloseVisible = false;
                        IsShieldStarVisible = true;
                        IsTopBarVisible = true;
                        break;
                    // Clock is the only kind that also shows the close control.
                    case Models.UI.LearnCardEmblemKind.clock:
                        IsCautionVisible = false;
                        IsShieldStarVisible = false;
                        IsCloseVisible = true;
                        IsClockVisible = true;
                        IsTopBarVisible = true;
                        break;
                    case Models.UI.LearnCardEmblemKind.caution:
                        IsClockVisible = false;
                        IsShieldStarVisible = false;
                        IsCloseVisible = false;
                        IsCautionVisible = true;
                        IsTopBarVisible = true;
                        break;
                }
            }

            // The labels are assigned directly rather than bound, so these two texts reach the
            // screen only through this handler. A null CardH1 or CardBody clears its label.
            if (propertyName == CardH1Property.PropertyName)
            {
                lblH1.Text = CardH1;
            }
            if (propertyName == CardBodyProperty.PropertyName)
            {
                lblBody.Text = CardBody;
            }
        });
    }
}
