/*
 * View model for answering a mission's first action with free text. The constructor fills defaults
 * into that action's open-ended settings, renders its question as formatted text and reports the
 * action as started. The Response and IsTextComposerFocused properties feed OnPropertyChanged,
 * which sets whether the submit button is visible. Submit validates the response, showing an alert
 * for the first rule it breaks, then packs the trimmed text into an ActionResponseInput for the
 * base ProcessSubmit. UpdateMonadicForSubmitSuccess settles the monadic variant for a successful
 * result and passes it to ReplaceMonadic.
 */
using Norrotec.Native.Helpers;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
	public class ActionOpenEndedViewModel : ActionViewModel<ActionRouteInfo>
	{
		public ActionOpenEndedViewModel(
			INavigation navigation,
			ActionRouteInfo route)
			: base(nameof(ActionOpenEndedViewModel), navigation, route, "Open Ended")
		{
			// Running this in the constructor sets Action and FormattedQuestion before any view
			// binds to them, so Route and Route.Mission.first_action must already be set.
			InitializeData();
		}

		public string Text_Mission_DefaultPlaceholder => API.Localize(I18NToken.Mission_DefaultPlaceholder, "Type your answer here...");
		public string Text_Mission_OpenEnd_ResponseRequired => API.Localize(I18NToken.Mission_OpenEnd_ResponseRequired, "You must provide a response");
		public string Text_Mission_OpenEnd_TooShort => API.Localize(I18NToken.Mission_OpenEnd_TooShort, "You must provide more text for this item.");
		public string Text_Mission_OpenEnd_TooLong => API.Localize(I18NToken.Mission_OpenEnd_TooLong, "You must provide less text for this item.");
		public string Text_Mission_InvalidEmail => API.Localize(I18NToken.Mission_InvalidEmail, "You must provide a valid Email.");
		public string Text_Mission_InvalidInteger => API.Localize(I18NToken.Mission_InvalidInteger, "You must provide a valid whole number.");
		public string Text_Mission_InvalidNumber => API.Localize(I18NToken.Mission_InvalidNumber, "You must provide a valid number.");
		public string Text_Mission_InvalidPhoneNumber => API.Localize(I18NToken.Mission_InvalidPhoneNumber, "You must provide a valid number.");

		/// <summary>
		/// Without a route, the "DefaultActionColor" resource is looked up, with the given hex
		/// color passed as its default.
		/// </summary>
		public Color ActionColor => Route == null
			? ResourcesUtility.GetColorResource("DefaultActionColor", Color.FromHex("#3589F9"), null)
			: Route.ActionColor;

		public MonadicVariantOpenEndedConfig Variant { get; set; }

		string _response = default;
		public string Response
		{
			get { return _response; }
			set { SetProperty(ref _response, value); }
		}

		bool _isSubmitButtonVisible = default;
		public bool IsSubmitButtonVisible
		{
			get { return _isSubmitButtonVisible; }
			set { SetProperty(ref _isSubmitButtonVisible, value); }
		}

		bool _isTextComposerFocused = default;
		public bool IsTextComposerFocused
		{
			get { return _isTextComposerFocused; }
			set { SetProperty(ref _isTextComposerFocused, value); }
		}

		FormattedString _formattedQuestion;
		public FormattedString FormattedQuestion
		{
			get { return _formattedQuestion; }
			set { SetProperty(ref _formattedQuestion, value); }
		}

		/// <summary>
		/// Any character counts, so a response of only spaces still marks answering as started.
		/// </summary>
		public override bool HasStartedAnswering => !string.IsNullOrEmpty(Response);

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
		{
			ExecuteMethod(nameof(OnPropertyChanged), () =>
			{
				base.OnPropertyChanged(propertyName);

				// Only focus changes re-evaluate visibility; typing alone leaves it unchanged. The
				// button is hidden while the composer has focus, and shown after focus leaves only
				// if Response is non-empty.
				if (propertyName == nameof(IsTextComposerFocused))
				{
					if (IsTextComposerFocused)
					{
						IsSubmitButtonVisible = false;
					}
					else if (string.IsNullOrEmpty(Response))
					{
						IsSubmitButtonVisible = false;
					}
					else
					{
						IsSubmitButtonVisible = true;
					}
				}
			});
		}

		protected void InitializeData()
		{
			ExecuteMethod(nameof(InitializeData), () =>
			{
				var action = Route.Mission.first_action;

				// A limit of 0 is treated as unset and becomes 300. The change is written into the
				// mission's action object itself, so IsInputValid sees the same limit.
				if (action.open_ended.max_characters == default)
				{
					action.open_ended.max_characters = 300;
				}

				if (string.IsNullOrEmpty(action.open_ended.placeholder))
				{
					action.open_ended.placeholder = Text_Mission_DefaultPlaceholder;
				}

				Action = action;

				FormattedQuestion = TextProcessor.ParseMarkDown(28, action.open_ended.question);

				// Runs once per view model, since InitializeData is called only from the
				// constructor.
				API.SegmentAnalytics.TrackActionStarted(Route.Mission, Action);
			});
		}

		protected bool IsInputValid()
		{
			return ExecuteFunction(nameof(IsInputValid), () =>
			{
				// Checks run in order and stop at the first failure. Length limits count the
				// untrimmed text: with min_characters 5, "  ab  " has length 6 and passes, while
				// Submit sends "ab".
				if (string.IsNullOrWhiteSpace(Response))
				{
					API.Dialogs.Alert(Text_Mission_OpenEnd_ResponseRequired);
					return false;
				}
				if (Response.Length < Action.open_ended.min_characters)
				{
					API.Dialogs.Alert(Text_Mission_OpenEnd_TooShort);
					return false;
				}
				if (Response.Length > Action.open_ended.max_characters)
				{
					API.Dialogs.Alert(Text_Mission_OpenEnd_TooLong);
					return false;
				}

				// Any validation value other than these four cases accepts the text without a
				// format check.
				switch (Action.open_ended.validation)
				{
					case ValidationType.email:
						if (!ValidationUtility.IsValidEmail(Response))
						{
							API.Dialogs.Alert(Text_Mission_InvalidEmail);
							return false;
						}
						break;
					case ValidationType.integer:
						if (!ValidationUtility.IsValidInteger(Response))
						{
							API.Dialogs.Alert(Text_Mission_InvalidInteger);
							return false;
						}
						break;
					case ValidationType.number:
						if (!ValidationUtility.IsValidNumber(Response))
						{
							API.Dialogs.Alert(Text_Mission_InvalidNumber);
							return false;
						}
						break;
					case ValidationType.phone:
						if (!ValidationUtility.IsValidPhoneNumber(Response))
						{
							API.Dialogs.Alert(Text_Mission_InvalidPhoneNumber);
							return false;
						}
						break;
				}

				return true;
			});
		}

		protected override void UpdateMonadicForSubmitSuccess(ItemResult<ActionSlim, UserSlim, ActionSubmitDetail> result)
		{
			ExecuteMethod(nameof(UpdateMonadicForSubmitSuccess), () =>
			{
				// When the result carries no variant id, the mission's own id is copied into it.
				// ReplaceMonadic is skipped only when neither one has a value.
				if (!result.detail.monadic_variant_id.HasValue)
				{
					if (Route.Mission.monadic_variant_id.HasValue)
					{
						result.detail.monadic_variant_id = Route.Mission.monadic_variant_id;
					}
				}

				if (result.detail.monadic_variant_id.HasValue)
				{
					ReplaceMonadic(Route.Mission.mission_id.ToString(), result.detail.monadic_variant_id.ToString());
				}
			});
		}

		public override void OnAppear()
		{
			ExecuteMethod(nameof(OnAppear), () =>
			{
				base.OnAppear();
				// Keyboard resizing is switched on here and back off in OnDisappear, so it applies
				// only while this view is shown.
				API.ViewPlatform.ToggleViewResizeWithKeyboard(true);
			});
		}

		public override void OnDisappear()
		{
			ExecuteMethod(nameof(OnDisappear), () =>
			{
				base.OnDisappear();
				API.ViewPlatform.ToggleViewResizeWithKeyboard(false);
			});
		}

		protected Command _dismissCommand;
		/// <summary>
		/// Created on first access and reused afterwards.
		/// </summary>
		public virtual Command DismissCommand => _dismissCommand ?? (_dismissCommand = new Command(Dismiss));

		public virtual void Dismiss()
		{
			ExecuteMethod(nameof(Dismiss), () =>
			{
			});
		}

		protected Command _submitCommand;
		public virtual Command SubmitCommand => _submitCommand ?? (_submitCommand = new Command(async (obj) => await Submit()));

		/// <summary>Executes when a user selects a Submit button</summary>
		public virtual async Task Submit()
		{
			await ExecuteMethodAsync(nameof(Submit), async () =>
			{
				// An invalid response has already shown its alert, so nothing is sent.
				if (!IsInputValid()) { return; }

				// The value and the display text are both the trimmed response. The monadic
				// variant comes from the mission, and correlation_data is passed back exactly as
				// the action supplied it.
				var input = new ActionResponseInput()
				{
					action_id = Action.action_id,
					answer_id = Action.open_ended.answer_id,
					response_value = Response.Trim(),
					response_display = Response.Trim(),
					monadic_variant_id = Route.Mission.monadic_variant_id,
					correlation_data = Action.correlation_data
				};

				await ProcessSubmit(input);
			});
		}
	}
}
