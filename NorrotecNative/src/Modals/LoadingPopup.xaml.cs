using System;
using System.Threading.Tasks;
using Norrotec.Native.Controls.Animations;
using Norrotec.Native.Elements;
using Xamarin.Forms;

namespace Norrotec.Native.Modals
{
	/// <summary>
	/// Loading popup.
	/// </summary>
	public partial class LoadingPopup : PopupContentPage
	{
		public LoadingPopup(string loadingText = "") : base(nameof(LoadingPopup))
		{
			InitializeComponent();
			// Set after InitializeComponent so the label binding exists; the default empty string
			// shows no message.
			LoadingText = loadingText;
		}

		/// <summary>
		/// Read-only, fixed at 4; the waits do not observe the animation, they only delay.
		/// </summary>
		public int ErrorAnimationDurationInSeconds { get; } = 4;

		public static readonly BindableProperty AnimationStateProperty = BindableProperty.Create(
			nameof(AnimationState),
			typeof(LoadingAnimationState),
			typeof(LoadingPopup)
		);

		public LoadingAnimationState AnimationState
		{
			get => (LoadingAnimationState)GetValue(AnimationStateProperty);
			set => SetValue(AnimationStateProperty, value);
		}

		public static readonly BindableProperty LoadingTextProperty = BindableProperty.Create(
			nameof(LoadingText),
			typeof(string),
			typeof(LoadingPopup)
		);

		/// <summary>
		/// Loading popup loading text.
		/// </summary>
		public string LoadingText
		{
			get => (string)GetValue(LoadingTextProperty);
			set => SetValue(LoadingTextProperty, value);
		}

		/// <summary>
		/// Executes method, when page is appearing.
		/// </summary>
		protected override void OnAppearing()
		{
			// Runs through ExecuteMethod with the method name, so base.OnAppearing is called
			// inside that wrapper as well.
			ExecuteMethod(nameof(OnAppearing), () =>
			{
				base.OnAppearing();
				// Setting start here drives the CircularLoadingAnimationView through the XAML
				// binding on AnimationState.
				AnimationState = LoadingAnimationState.start;
			});
		}

		/// <summary>
		/// Executes method, when page is disappearing.
		/// </summary>
		protected override void OnDisappearing()
		{
			ExecuteMethod(nameof(OnDisappearing), () =>
			{
				base.OnDisappearing();
				// The check skips a redundant set when the state is already stop, so bound views
				// are not notified again.
				if (AnimationState != LoadingAnimationState.stop)
				{
					AnimationState = LoadingAnimationState.stop;
				}
			});
		}

		/// <summary>
		/// Waits for success animation completation async.
		/// </summary>
		/// <returns>The for success animation completation async.</returns>
		public async Task WaitForSuccessAnimationCompletionAsync()
		{
			await ExecuteMethodAsync(nameof(WaitForSuccessAnimationCompletionAsync), async () =>
			{
				// The success wait reuses ErrorAnimationDurationInSeconds, so both waits last the
				// same 4 seconds; changing that value changes both.
				await Task.Delay(TimeSpan.FromSeconds(ErrorAnimationDurationInSeconds));
			});
		}

		/// <summary>
		/// Waits for error animation completation async.
		/// </summary>
		/// <returns>The for error animation completation async.</returns>
		public async Task WaitForErrorAnimationCompletionAsync()
		{
			await ExecuteMethodAsync(nameof(WaitForErrorAnimationCompletionAsync), async () =>
			{
				await Task.Delay(TimeSpan.FromSeconds(ErrorAnimationDurationInSeconds));
			});
		}
	}
}
