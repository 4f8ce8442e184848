/*
 * A reusable tappable button view whose colour, text, font and tap action come from bindable
 * properties. A tap runs OnLocalTapped through OnLocalTappedCommand, which forwards it to
 * OnTappedCommand and then ignores further taps for ButtonTimer milliseconds, tracked with the
 * IsButtonTimerFinished flag. OnPropertyChanged watches property names to restyle the view: font
 * kind and boldness pick a visual state on the label, and IsEnabled swaps the box view's
 * background colour. The constructor calls InitializeComponent before InitializeUI because
 * InitializeUI reads ButtonBoxview, which InitializeComponent creates.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.Controls.Buttons
{
    public partial class PrimaryButton : BaseContentView
    {
        public static readonly BindableProperty ButtonBackgroundColorProperty = BindableProperty.Create("ButtonBackgroundColor", typeof(Color),
            typeof(PrimaryButton), Color.FromHex("#3958FF"), propertyChanged: null);

        public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create("ButtonText", typeof(string),
            typeof(PrimaryButton), "", propertyChanged: null);

        public static readonly BindableProperty ButtonTextColorProperty = BindableProperty.Create("ButtonTextColor", typeof(Color),
            typeof(PrimaryButton), Color.White, propertyChanged: null);

        public static readonly BindableProperty ButtonFontSizeProperty = BindableProperty.Create("ButtonFontSize", typeof(int),
            typeof(PrimaryButton), 16, propertyChanged: null);

        public static readonly BindableProperty ButtonFontProperty = BindableProperty.Create("ButtonFont", typeof(ButtonFontKind),
            typeof(PrimaryButton), default(ButtonFontKind?), propertyChanged: null);

        public static readonly BindableProperty IsFontBoldProperty = BindableProperty.Create("IsFontBold", typeof(bool),
            typeof(PrimaryButton), default(bool?), propertyChanged: null);

        /// <summary>
        /// Length in milliseconds, passed to Task.Delay, of the pause after a tap during which more
        /// taps are ignored.
        /// </summary>
        public static readonly BindableProperty ButtonTimerProperty = BindableProperty.Create("ButtonTimer", typeof(int),
            typeof(PrimaryButton), 300, propertyChanged: null);

        public static readonly BindableProperty OnTappedCommandProperty = BindableProperty.Create("OnTappedCommand", typeof(ICommand),
            typeof(PrimaryButton), default(ICommand), propertyChanged: null);

        public static readonly BindableProperty HasArrowProperty = BindableProperty.Create("HasArrow", typeof(bool),
            typeof(PrimaryButton), false, propertyChanged: null);

        /// <summary>
        /// Backing field for OnLocalTappedCommand, created on first read so every read returns the
        /// same Command instance.
        /// </summary>
        Command _OnLocalTappedCommand;
        /// <summary>
        /// True while a tap will be accepted; OnLocalTapped sets it false for the pause. The public
        /// setter lets other code block or reopen taps as well.
        /// </summary>
        public bool IsButtonTimerFinished { get; set; }

        public PrimaryButton() : base("PrimaryButton")
        {
            InitializeComponent();
            InitializeUI();

            // Starts true so the very first tap goes through.
            IsButtonTimerFinished = true;
        }

        #region Properties
        public Color ButtonBackgroundColor
        {
            get { return (Color)GetValue(ButtonBackgroundColorProperty); }
            set { SetValue(ButtonBackgroundColorProperty, value); }
        }

        public string ButtonText
        {
            get { return (string)GetValue(ButtonTextProperty); }
            set { SetValue(ButtonTextProperty, value); }
        }

        public Color ButtonTextColor
        {
            get { return (Color)GetValue(ButtonTextColorProperty); }
            set { SetValue(ButtonTextColorProperty, value); }
        }

        public int ButtonFontSize
        {
            get { return (int)GetValue(ButtonFontSizeProperty); }
            set { SetValue(ButtonFontSizeProperty, value); }
        }

        public ButtonFontKind ButtonFont
        {
            get { return (ButtonFontKind)GetValue(ButtonFontProperty); }
            set { SetValue(ButtonFontProperty, value); }
        }

        public bool IsFontBold
        {
            get { return (bool)GetValue(IsFontBoldProperty); }
            set { SetValue(IsFontBoldProperty, value); }
        }

        public int ButtonTimer
        {
            get { return (int)GetValue(ButtonTimerProperty); }
            set { SetValue(ButtonTimerProperty, value); }
        }

        public ICommand OnTappedCommand
        {
            get { return (ICommand)GetValue(OnTappedCommandProperty); }
            set { SetValue(OnTappedCommandProperty, value); }
        }

        public bool HasArrow
        {
            get { return (bool)GetValue(HasArrowProperty); }
            set { SetValue(HasArrowProperty, value); }
        }
        #endregion

        #region Buttons Commands
        public Command OnLocalTappedCommand => _OnLocalTappedCommand ?? (_OnLocalTappedCommand = new Command(async () => await OnLocalTapped()));
        public async Task OnLocalTapped()
        {
            await ExecuteMethodAsync(nameof(OnLocalTapped), async () =>
            {
                // Debounce guard. With the default ButtonTimer of 300, a tap at 0 ms runs the
                // command, a tap at 100 ms finds the flag false and does nothing, and a tap at 350
                // ms runs it again.
                if (IsButtonTimerFinished)
                {
                    IsButtonTimerFinished = false;
                    // Runs with a null parameter and is not awaited, so an async command keeps
                    // running while the pause counts down. If no command is bound, the pause still
                    // applies.
                    OnTappedCommand?.Execute(null);
                    // With ButtonTimer at 0 the delay finishes at once, so taps are not held back.
                    await Task.Delay(ButtonTimer);
                    IsButtonTimerFinished = true;
                }
            });
        }
        #endregion

        #region Methods
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base call runs first so the change notification still reaches bindings
                // before this view restyles itself.
                base.OnPropertyChanged(propertyName);

                switch (propertyName)
                {

                    // Both properties feed the same state choice, so changing either one
                    // re-applies the label style.
                    case "IsFontBold":
                    case "ButtonFont":
                        ApplyFontStyle();
                        break;

                    case "ButtonBackgroundColor":
                        ButtonBoxview.BackgroundColor = ButtonBackgroundColor;
                        break;

                    case "IsEnabled":
                        // A disabled button gets a fixed dark colour; enabling it again restores
                        // ButtonBackgroundColor.
                        if (!IsEnabled)
                        {
                            ButtonBoxview.BackgroundColor = Color.FromHex("#322D4B");
                        }
                        else
                        {
                            ButtonBoxview.BackgroundColor = ButtonBackgroundColor;
                        }
                        break;

                }
            });
        }

        protected void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                // Applies the starting colour once, because OnPropertyChanged only runs when a
                // value changes and a default colour would otherwise never reach the box view.
                ButtonBoxview.BackgroundColor = ButtonBackgroundColor;
            });
        }

        protected void ApplyFontStyle()
        {
            ExecuteMethod(nameof(ApplyFontStyle), () =>
            {
                // Any ButtonFontKind other than Barlow or Quicksand leaves the label in its
                // current state. GoToState returns false and changes nothing if the label has no
                // state of that name.
                switch (ButtonFont)
                {
                    case ButtonFontKind.Barlow:
                        if (IsFontBold)
                        {
                            VisualStateManager.GoToState(buttonLabel, "BarlowBold");
                        }
                        else
                        {
                            VisualStateManager.GoToState(buttonLabel, "BarlowRegular");
                        }
                        break;

                    case ButtonFontKind.Quicksand:
                        if (IsFontBold)
                        {
                            VisualStateManager.GoToState(buttonLabel, "QuicksandBold");
                        }
                        else
                        {
                            VisualStateManager.GoToState(buttonLabel, "QuicksandRegular");
                        }
                        break;
                }
            });
        }
        #endregion
    }
}
