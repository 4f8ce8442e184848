/*
 * Drives a preroll continue button that starts with the answer label at 0.2 opacity and
 * CanContinue false, then after BeginAnswerAnimationAsync plays the animation and waits five
 * seconds, sets CanContinue true and raises the label to full opacity. Text colour and the
 * continue command come in through bindable properties.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Elements;
using Xamarin.Forms;

namespace Norrotec.Native.Controls.Buttons
{
	public partial class PrerollContinueButton : BaseContentView
	{
		/// <summary>
		/// Defaults to white when no colour is bound.
		/// </summary>
		public static readonly BindableProperty ButtonTextColorProperty = BindableProperty.Create(
nameof(ButtonTextColor), typeof(Color), typeof(PrerollContinueButton), Color.White, BindingMode.OneWay);

		public static readonly BindableProperty ContinueCommandProperty = BindableProperty.Create(
			nameof(ContinueCommand), typeof(Command), typeof(PrerollContinueButton), null, BindingMode.OneWay);

		double _answerLabelOpacity;
		bool _canContinue;

		public PrerollContinueButton() : base(nameof(PrerollContinueButton))
		{
			InitializeComponent();
			// Runs after InitializeComponent and sets the dimmed starting state that
			// BeginAnswerAnimationAsync later lifts.
			InitializeUI();
		}

		public string Preroll_Button_Text => API.Localize(I18NToken.Preroll_Button_Text, "Answer");

		public double AnswerLabelOpacity
		{
			get => _answerLabelOpacity;
			set => SetProperty(ref _answerLabelOpacity, value, nameof(AnswerLabelOpacity));
		}
	
		public bool CanContinue
		{
			get => _canContinue;
			set => SetProperty(ref _canContinue, value, nameof(CanContinue));
		}

		public Color ButtonTextColor
		{
			get => (Color)GetValue(ButtonTextColorProperty);
			set => SetValue(ButtonTextColorProperty, value);
		}

		public Command ContinueCommand
		{
			get => (Command)GetValue(ContinueCommandProperty);
			set => SetValue(ContinueCommandProperty, value);
		}

		protected void InitializeUI()
		{
			ExecuteMethod(nameof(InitializeUI), () =>
			{
				AnswerLabelOpacity = 0.2;
				CanContinue = false;
			});
		}

		public Task BeginAnswerAnimationAsync()
		{
			return ExecuteMethodAsync(nameof(BeginAnswerAnimationAsync), async () =>
			{
				animationView.PlayAnimation();

				// CanContinue stays false for this fixed 5000 ms delay, whatever the animation's
				// own length.
				await Task.Delay(5000);

				CanContinue = true;
				AnswerLabelOpacity = 1;
			});
		}

	}
}
