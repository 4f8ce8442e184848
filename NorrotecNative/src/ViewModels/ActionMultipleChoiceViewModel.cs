/*
 * Drives a multiple-choice question screen: it reads the mission's first action, normalizes its
 * option list and choice limits, then builds either selectable option items or, for the rating
 * kind, a one-row scale grid. Selection callbacks from items and the grid row return to
 * OnOptionSelectedChanged or OnColumnSelectedChanged, which enforce limits and recompute
 * InputValid through IsInputValid. Submittable combines InputValid with ShowOther, so the
 * free-text panel for an "other" answer blocks submission until Dismiss hides it. Submit validates
 * again with alerts, builds an ActionResponseInput and passes it to ProcessSubmit;
 * UpdateMonadicForSubmitSuccess then records the variant.
 */
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Norrotec.Native.Services;
using Norrotec.Native.Modals;
using Norrotec.Native.Helpers;

namespace Norrotec.Native.ViewModels
{
    /// <summary>
    /// Handles both plain multiple choice and the rating kind, which IsMonadic selects; nearly
    /// every method branches on that flag, so Options is only filled in the plain case and Rows
    /// only in the rating case.
    /// </summary>
    public class ActionMultipleChoiceViewModel : ActionViewModel<ActionRouteInfo>
    {
        #region calls backs

        /// <summary>
        /// Handed to MultipleChoiceImageModal when the photo viewer opens, so the modal can report
        /// back to whoever created this view model.
        /// </summary>
        public Action<int> ModalCallback;

        #endregion

        #region private properties

        /// <summary>
        /// Backs ShowOther; true while the free-text entry for a selected "other" option is shown.
        /// </summary>
        bool _showOther = false;

        /// <summary>
        /// Backs InputValid, the last result of a silent IsInputValid check.
        /// </summary>
        bool _inputValid = false;

        List<ActionMultipleChoiceOptionItem> _options;

        List<ActionGridScaleRow> _rows;

        /// <summary>
        /// The "other" option item most recently selected, exposed so the free-text panel can bind
        /// to its Value.
        /// </summary>
        ActionMultipleChoiceOptionItem _other;

        bool _isMonadic = false;

        bool _isImageChoice = false;

        FormattedString _headerFormattedText;

        FormattedString _promptFormattedText;

        #endregion

        #region constructor

        /// <summary>
        /// InitializeData runs before ModalCallback is assigned, so nothing during initialization
        /// can read the callback; it is only read later, when NavigateToPhotoViewer opens the
        /// modal.
        /// </summary>
        public ActionMultipleChoiceViewModel (INavigation navigation, ActionRouteInfo route, Action<int> closeModalCallback) : base("ActionMultipleChoiceViewModel", navigation, route, "") 
        {
            InitializeData();
            this.ModalCallback = closeModalCallback;
        }

        #endregion

        #region helper function

	
		/// <summary>
		/// A minimum of {0}
		/// <summary>
		public string Text_Mission_MultipleChoice_PromptMinOfFormat
		{
			// The default text keeps the ** markers because the formatted result is passed through
			// TextProcessor.ParseMarkDown in GeneratePrompt, making the count bold.
			get
			{
				return API.Localize (I18NToken.Mission_MultipleChoice_PromptMinOf, "**a minimum of {0}**");
			}
		}

		/// <summary>
		/// A maximum of {0}
		/// <summary>
		public string Text_Mission_MultipleChoice_PromptMaxOfFormat
		{
			get
			{
				return API.Localize (I18NToken.Mission_MultipleChoice_PromptMaxOf, "**a maximum of {0}**");
			}
		}

		/// <summary>
		/// Select
		/// <summary>
		public string Text_Mission_MultipleChoice_PromptPrefix_Select
		{
			get
			{
				return API.Localize (I18NToken.Mission_MultipleChoice_PromptPrefix_Select, "Select");
			}
		}

		/// <summary>
		/// answers
		/// <summary>
		public string Text_Mission_MultipleChoice_PromptSuffix_Answers
		{
			get
			{
				return API.Localize (I18NToken.Mission_MultipleChoice_PromptSuffix_Answers, "answers");
			}
		}

		/// <summary>
		/// answer
		/// <summary>
		public string Text_Mission_MultipleChoice_PromptSuffix_Answer
		{
			get
			{
				return API.Localize (I18NToken.Mission_MultipleChoice_PromptSuffix_Answer, "answer");
			}
		}

		/// <summary>
		/// one
		/// <summary>
		public string Text_Mission_MultipleChoice_Prompt_One
		{
			get
			{
				// Used only by GeneratePrompt for the single-answer case, giving "Select **one**
				// answer" with the defaults.
				return API.Localize (I18NToken.Mission_MultipleChoice_Prompt_One, "**one**");
			}
		}

		/// <summary>
		/// You must provide at least one answer.
		/// <summary>
		public string Text_Mission_MultipleChoice_MustSelect
		{
			get
			{
				return API.Localize (I18NToken.Mission_MultipleChoice_MustSelect, "You must provide at least one answer.");
			}
		}

		/// <summary>
		/// You must provide at least {0} answer(s).
		/// <summary>
		public string Text_Mission_MultipleChoice_AtLeastFormat
		{
			get
			{
				// The {0} placeholder is filled by string.Format with min_choices in IsInputValid.
				return API.Localize (I18NToken.Mission_MultipleChoice_AtLeastFormat, "You must provide at least {0} answer(s).");
			}
		}

		/// <summary>
		/// You must provide at least most {0} answers.
		/// <summary>
		public string Text_Mission_MultipleChoice_AtMostFormat
		{
			get
			{
				return API.Localize (I18NToken.Mission_MultipleChoice_AtMostFormat, "You must provide at least most {0} answers.");
			}
		}

		/// <summary>
		/// You must provide your hand written response.
		/// <summary>
		public string Text_Mission_MultipleChoice_MustProvideOther
		{
			get
			{
				return API.Localize (I18NToken.Mission_MultipleChoice_MustProvideOther, "You must provide your hand written response.");
			}
		}

		/// <summary>
		/// Your response must be at least {0} characters.
		/// <summary>
		public string Text_Mission_MultipleChoice_OtherTooShortFormat
		{
			get
			{
				return API.Localize (I18NToken.Mission_MultipleChoice_OtherTooShortFormat, "Your response must be at least {0} characters.");
			}
		}

		/// <summary>
		/// Your response must be at less than {0} characters.
		/// <summary>
		public string Text_Mission_MultipleChoice_OtherTooLongFormat
		{
			get
			{
				// Filled with the other option's MaxLength, which InitializeData sets to 100.
				return API.Localize (I18NToken.Mission_MultipleChoice_OtherTooLongFormat, "Your response must be at less than {0} characters.");
			}
		}

		/// <summary>
		/// Please **rate** each of the following
		/// <summary>
		public string Text_Mission_GridScale_PleaseRankItems
		{
			get
			{
				return API.Localize (I18NToken.Mission_GridScale_PleaseRateItems, "Please **rate** each of the following");
			}
		}

		/// <summary>
		/// You must provide an answer for all items.
		/// <summary>
		public string Text_Mission_GridScale_MustSelect
		{
			get
			{
				return API.Localize (I18NToken.Mission_GridScale_MustSelect, "You must provide an answer for all items.");
			}
		}

        public MonadicVariantMultipleChoiceConfig Variant { get; set; }

        /// <summary>
        /// Set from the route's mission when the action has a monadic variant; copied into every
        /// submitted response and used as a fallback in UpdateMonadicForSubmitSuccess.
        /// </summary>
        public Guid? MonadicId { get; set; }

        /// <summary>
        /// Counts as started once any grid row has a selection in rating mode, or any option is
        /// selected otherwise; only the collection for the current mode is filled, so reading the
        /// other one is avoided.
        /// </summary>
        public override bool HasStartedAnswering
        {
            get
            {
                if (IsMonadic == true)
                {
                    return Rows.Any(x => x.HasSelection);
                }

                return Options.Any(x => x.Selected);
            }
        }

        public Color ActionColor 
        {
            get 
            {
                // Without a route the color comes from the app resource "DefaultActionColor",
                // falling back to the given hex value when that resource is absent.
                if (Route == null)
                {
                    return ResourcesUtility.GetColorResource("DefaultActionColor", Color.FromHex("#3589F9"));
                }

                return Route.ActionColor;
            }
        }

        public bool ShowOther
        {
            get { return _showOther; }
            // Submittable is derived from this value, so its change is raised by hand for bindings
            // to refresh.
            set { SetProperty(ref _showOther, value); OnPropertyChanged(nameof(Submittable)); }
        }

        public bool InputValid
        {
            get { return _inputValid; }
            // Same reason as ShowOther: Submittable must be re-read whenever validity changes.
            set { SetProperty(ref _inputValid, value); OnPropertyChanged(nameof(Submittable)); }
        }

        public bool Submittable
        {
            get
            {
                // A valid selection is still not submittable while the "other" text panel is open.
                return InputValid && !ShowOther;
            }
        }

        public List<ActionMultipleChoiceOptionItem> Options
        {
            get { return _options; }
            set { SetProperty(ref _options, value); }
        }

        public List<ActionGridScaleRow> Rows
        {
            get { return _rows; }
            set { SetProperty(ref _rows, value); }
        }

        public ActionMultipleChoiceOptionItem Other
        {
            get { return _other; }
            set { SetProperty(ref _other, value); }
        }
        public bool IsNoneOfTheAboveSelected { get; set; }

        public bool IsMonadic
        {
            get { return _isMonadic; }
            set { SetProperty(ref _isMonadic, value); }
        }

        public bool IsImageChoice
        {
            get { return _isImageChoice; }
            set { SetProperty(ref _isImageChoice, value); }
        }

        public FormattedString HeaderFormattedText
        {
            get { return _headerFormattedText; }
            set { SetProperty(ref _headerFormattedText, value); }
        }

        public FormattedString PromptFormattedText
        {
            get { return _promptFormattedText; }
            set { SetProperty(ref _promptFormattedText, value); }
        }

        protected override void TrackScreen()
        {
            this.ExecuteMethod(nameof(TrackScreen), () =>
            {
                // Only min_choices decides the label, and InitializeData raises a zero minimum to
                // 1; for example min 1 with max 3 is reported as single select, while min 2 is
                // reported as multi select.
                if (Action.multiple_choice.min_choices > 1)
                {
                    API.Analytics.TrackScreenView("Multiple Choice Multi Select");
                    API.SegmentAnalytics.ScreenView("Mission: Multiple Choice Multi Select");
                }
                else
                {
                    API.Analytics.TrackScreenView("Multiple Choice Single Select");
                    API.SegmentAnalytics.ScreenView("Mission: Multiple Choice Single Select");
                }
            });
        }

        #endregion

        #region private functions

        protected void InitializeData()
        {
            // Works on the route's mission action object directly, so the limit defaults and
            // option reordering below change that shared object, not a copy.
            this.ExecuteMethod(nameof(InitializeData), () =>
            {
                var action = this.Route.Mission.first_action;

                this.IsImageChoice = action.multiple_choice.image_answers;
                // The rating kind is shown as a scale grid instead of an option list.
                this.IsMonadic = action.multiple_choice.multiple_choice_kind == ActionStructureMultipleChoiceKind.rating;

                // A zero limit is replaced by 1 so validation, the prompt text and IsMultiSelect
                // below never see zero; for example min 0 and max 0 become a single required
                // answer.
                if (action.multiple_choice.min_choices == 0)
                {
                    action.multiple_choice.min_choices = 1; 
                }

                if (action.multiple_choice.max_choices == 0)
                {
                    action.multiple_choice.max_choices = 1;
                }

                // Options are either shuffled or sorted by priority first; the two blocks below
                // then move special options to the end without disturbing the order among the
                // rest.
                if (action.multiple_choice.randomize == true)
                {
                    API.Application.ShuffleFisherYates(action.multiple_choice.options);
                }
                else
                {
                    action.multiple_choice.options = action.multiple_choice.options
                        .OrderBy(x => x.priority)
                        .ToList()
                    ;
                }

                if (action.has_monadic)
                {
                    this.MonadicId = this.Route.Mission.monadic_variant_id;
                }

                {
                    // move none options to end of the list

                    var noneOptions = action.multiple_choice.options
                        .Where(x => x.is_none)
                        .ToList()
                    ;

                    // Removing all none options and re-adding them keeps their relative order
                    // while placing them after every ordinary option.
                    foreach (var option in noneOptions)
                    {
                        action.multiple_choice.options.Remove(option);
                    }

                    foreach (var option in noneOptions)
                    {
                        action.multiple_choice.options.Add(option);
                    }
                }

                this.IsNoneOfTheAboveSelected = false;
                
                {
                    // move other options to end of the list

                    var otherOptions = action.multiple_choice.options
                        .Where(x => x.is_other)
                        .ToList()
                    ;

                    // Runs after the none block, so "other" options land after the none options;
                    // for example [A(other), B, C(none), D] becomes [B, D, C, A].
                    foreach (var option in otherOptions)
                    {
                        action.multiple_choice.options.Remove(option);
                    }

                    foreach (var option in otherOptions)
                    {
                        action.multiple_choice.options.Add(option);
                    }
                }

                // Assigned before the option items are built, because GeneratePrompt, the
                // validation checks and the selection handler read limits from this.Action.
                this.Action = action;

                if (this.IsMonadic == false)
                {
                    var options = new List<ActionMultipleChoiceOptionItem>();

                    // The question is rendered at size 28, while each answer below uses size 16.
                    this.HeaderFormattedText = TextProcessor.ParseMarkDown(28, this.Action.multiple_choice.question);
                    this.PromptFormattedText = GeneratePrompt(action.multiple_choice);

                    // Each option becomes an item wired back to OnOptionSelectedChanged, which
                    // enforces max_choices and the none rules when its selection changes.
                    foreach (var option in action.multiple_choice.options)
                    {
                        var item = new ActionMultipleChoiceOptionItem()
                        {
                            Option = option,
                            FormattedText = TextProcessor.ParseMarkDown(16, option.answer_text),
                            Value = string.Empty,
                            OnSelectedChanged = this.OnOptionSelectedChanged,
                            ActionColor = this.ActionColor,
                            IsMultiSelect = action.multiple_choice.max_choices > 1,
                            ParentMultipleChoiceViewModel = this
                        };

                        // A thumbnail URL also enables enlarging through NavigateToPhotoViewer;
                        // the asset_upload URL is only a fallback image and gets no enlarge
                        // handler.
                        if (this.IsImageChoice == true)
                        {
                            var thumbData = option.asset.GetThumbData();
                            if (thumbData != null && !string.IsNullOrEmpty(thumbData.url))
                            {
                                item.PhotoSource = thumbData.url;
                                item.OnEnlargeImage = this.NavigateToPhotoViewer;
                            }
                            else if (option.asset_upload != null && !string.IsNullOrEmpty(option.asset_upload.url))
                            {
                                item.PhotoSource = option.asset_upload.url;
                            }

                            // IsNone is only set on image items; the text list relies on
                            // Option.is_none in the handlers instead.
                            item.IsNone = option.is_none;
                        }

                        if (option.is_other == true)
                        {
                            // Whitespace and trailing semicolons are trimmed, then ": " is added;
                            // for example "Other;" shows as "Other: " ahead of the free-text
                            // value.
                            item.Text = option.answer_text.Trim().TrimEnd(';') + ": ";
                            // These bounds are checked against the trimmed Value in IsInputValid:
                            // between 3 and 100 characters.
                            item.MinLength = 3;
                            item.MaxLength = 100;
                        }

                        item.ApplySelected();

                        options.Add(item);
                    }

                    // The spacer item has no Option, which is why the none-option filter in
                    // OnOptionSelectedChanged checks Option for null; image lists get no spacer,
                    // so their last item is always a real option.
                    if (this.IsImageChoice == false)
                    {
                        options.Add(new ActionMultipleChoiceOptionItem()
                        {
                            IsSpacer = true
                        });
                    }

                    this.Options = options;
                }
                else
                {
                    var rows = new List<ActionGridScaleRow>();

                    this.HeaderFormattedText = TextProcessor.ParseMarkDown(28, this.Action.multiple_choice.question);
                    this.PromptFormattedText = GeneratePrompt(action.multiple_choice);

                    // The rating kind is converted into a grid with one row and one column per
                    // option, so the columns follow the option order decided above.
                    var gridConfig = new ActionStructureGrid()
                    {
                        question = action.multiple_choice.question,
                        randomize = action.multiple_choice.randomize,
                        grid_kind = ActionStructureGridKind.scale,
                        columns = action
                            .multiple_choice
                            .options
                            .Select(t => new ActionStructureGridItem()
                            {
                                answer_id = t.answer_id,
                                answer_text = t.answer_text,
                                ui_text = t.ui_text,
                                priority = t.priority,
                                weight = t.weight
                            })
                            .ToList()
                        ,
                        rows = new List<ActionStructureGridItem>()
                        {
                            new ActionStructureGridItem()
                            {
                                // The single row takes the action id as its answer id and empty
                                // texts; only the columns carry the answer ids that Submit sends.
                                priority = 1,
                                ui_text = string.Empty,
                                answer_text = string.Empty,
                                answer_id = action.action_id
                            }
                        }
                    };

                    // The row item wraps this one synthetic grid row and reports selection changes
                    // to OnColumnSelectedChanged.
                    var gridRow = gridConfig.rows[0];

                    var row = new ActionGridScaleRow
                    {
                        GridRow = gridRow,
                        ActionColor = this.ActionColor,
                        FormattedText = TextProcessor.ParseMarkDown(16, string.Format("**{0}**", gridRow.answer_text)),
                        Columns = gridConfig
                            .columns
                            .Select(x => new ActionGridScaleColumn
                            {
                                GridItem = x,
                                ActionColor = Color.FromHex("#2F80ED")
                            })
                            .ToList()
                        ,
                        OnSelectedChanged = this.OnColumnSelectedChanged
                    };

                    // The first column's ui_text labels the left end of the scale; with at least
                    // two columns the last column's ui_text labels the right end, and a single
                    // column gets only a left label.
                    if (gridConfig.columns.Count > 0)
                    {
                        row.LeftText = TextProcessor.ParseMarkDown(10, gridConfig.columns[0].ui_text);
                    }

                    if (gridConfig.columns.Count > 1)
                    {
                        row.RightText = TextProcessor.ParseMarkDown(10, gridConfig.columns[gridConfig.columns.Count - 1].ui_text);
                    }

                    rows.Add(row);

                    // rows holds one entry at this point, so the shuffle or priority sort keeps it
                    // as it is; the spacer row added afterwards always stays last.
                    if (gridConfig.randomize == true)
                    {
                        API.Application.ShuffleFisherYates(rows);
                    }
                    else
                    {
                        rows = rows.OrderBy(x => x.GridRow.priority).ToList();
                    }

                    // The spacer row has no GridRow, so IsInputValid skips it and Submit picks the
                    // first row that has one.
                    rows.Add(new ActionGridScaleRow()
                    {
                        IsSpacer = true
                    });

                    this.Rows = rows;
                }

				// Runs after this.Action is assigned, so the started event always gets the
				// normalized action.
				API.SegmentAnalytics.TrackActionStarted(Route.Mission, Action);
            });
        }

        protected void OnColumnSelectedChanged(ActionGridScaleRow source)
        {
            this.ExecuteMethod(nameof(OnColumnSelectedChanged), () =>
            {
                // Silent check: only updates InputValid, and with it Submittable, without showing
                // alerts.
                this.InputValid = this.IsInputValid(true);
            });
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure wins; with silent false each failure
        /// shows its localized alert, with silent true it only returns false.
        /// </summary>
        protected bool IsInputValid(bool silent)
        {
            return this.ExecuteFunction(nameof(IsInputValid), () =>
            {
                if (this.IsMonadic == false)
                {
                    // Ordered by SelectedStamp to match the selection order used by
                    // OnOptionSelectedChanged and Submit.
                    var selected = this.Options
                        .Where(x => x.Selected)
                        .OrderBy(x => x.SelectedStamp)
                        .ToList()
                    ;

                    if (selected.Count == 0)
                    {
                        if (silent == false)
                        {
                            API.Dialogs.Alert(this.Text_Mission_MultipleChoice_MustSelect);
                        }

                        return false;
                    }

                    // Counts above the maximum fail; for example with max 2, three selected items
                    // alert with the at-most text formatted with 2.
                    if ((this.Action.multiple_choice.max_choices > 0) && 
                        (selected.Count > this.Action.multiple_choice.max_choices))
                    {
                        if (silent == false)
                        {
                            API.Dialogs.Alert(string.Format(this.Text_Mission_MultipleChoice_AtMostFormat, this.Action.multiple_choice.max_choices));
                        }

                        return false;
                    }

					// A selected none option satisfies the minimum on its own; for example with
					// min 2, selecting only "None" still passes this check.
					var hasNone = false;

					foreach (var option in selected)
					{
                        if (option.Option.is_none == true)
                        {
                            hasNone = true;
                            break;
                        }
                    }

					if ((this.Action.multiple_choice.min_choices > 0) && 
                        (hasNone == false) && 
						(selected.Count < this.Action.multiple_choice.min_choices))
                    {
                        if (silent == false)
                        {
                            API.Dialogs.Alert(string.Format(this.Text_Mission_MultipleChoice_AtLeastFormat, this.Action.multiple_choice.min_choices));
                        }

                        return false;
                    }

                    // Every selected "other" item must carry text: whitespace-only fails first,
                    // then the trimmed length is checked, so with bounds 3 and 100, "ab " fails as
                    // too short and a 101-character answer fails as too long.
                    foreach (var option in selected.Where(x => x.Option.is_other == true).ToList())
                    {
                        if (string.IsNullOrWhiteSpace(option.Value) == true)
                        {
                            if (silent == false)
                            {
                                API.Dialogs.Alert(this.Text_Mission_MultipleChoice_MustProvideOther);
                            }

                            return false;
                        }

                        if ((option.MinLength > 0) && 
                            (option.Value.Trim().Length < option.MinLength))
                        {
                            if (silent == false)
                            {
                                API.Dialogs.Alert(string.Format(this.Text_Mission_MultipleChoice_OtherTooShortFormat, option.MinLength));
                            }

                            return false;
                        }

                        if ((option.MaxLength > 0) && 
                            (option.Value.Trim().Length > option.MaxLength))
                        {
                            if (silent == false)
                            {
                                API.Dialogs.Alert(string.Format(this.Text_Mission_MultipleChoice_OtherTooLongFormat, option.MaxLength));
                            }

                            return false;
                        }
                    }
                }
                else
                {
                    // In rating mode every real row must have a selected column; rows without a
                    // GridRow, such as the spacer, are skipped.
                    foreach (var row in this.Rows)
                    {
                        if (row.GridRow == null)
                        {
                            continue;
                        }

                        if (row.SelectedColumn == null)
                        {
                            if (silent == false)
                            {
                                API.Dialogs.Alert(this.Text_Mission_GridScale_MustSelect);
                            }

                            return false;
                        }
                    }
                }

                return true;
            });
        }

        /// <summary>
        /// Called by an option item whenever its selection changes; selection rules are only
        /// applied when the item turned on, but validity is recomputed in both directions.
        /// </summary>
        protected void OnOptionSelectedChanged(ActionMultipleChoiceOptionItem option)
        {
            this.ExecuteMethodOrSkip(nameof(OnOptionSelectedChanged), () =>
            {
                if (option.Selected == true)
                {
                    if (this.Action.multiple_choice.max_choices > 0)
                    {
                        // The oldest selections are dropped first; for example with max 2 and A
                        // then B selected, picking C gives over = 1, so A, the earliest by
                        // SelectedStamp, is deselected.
                        var selected = this.Options
                            .Where(x => x.Selected)
                            .OrderBy(x => x.SelectedStamp)
                            .ToList()
                        ;

                        var over = selected.Count - this.Action.multiple_choice.max_choices;

                        if (over > 0)
                        {
                            for (var i = 0; i < over; i++)
                            {
                                var item = selected[i];

                                item.Selected = false;
                            }
                        }
                    }

                    // A none option excludes every other answer, so picking it clears all other
                    // selections, while picking any ordinary option clears every selected none
                    // option.
                    if (option.Option.is_none == true)
                    {
                        var others = this.Options.Where(x => (x.Selected == true) && (x != option)).ToList();

                        foreach (var other in others)
                        {
                            other.Selected = false;
                        }
                    }
                    else
                    {
                        var none_options = this.Options.Where(x => (x.Option != null) && (x.Option.is_none == true) && (x != option)).ToList();

                        foreach (var none_option in none_options)
                        {
                            none_option.Selected = false;
                        }
                    }

                    // Selecting an "other" option opens its free-text panel; ShowOther true makes
                    // Submittable false until Dismiss hides the panel.
                    if (option.Option.is_other == true)
                    {
                        this.Other = option;
                        this.ShowOther = true;
                    }
                }

                // Runs on every change, including deselection, so InputValid always matches the
                // current selection.
                this.InputValid = this.IsInputValid(true);
            });
        }

        /// <summary>
        /// Builds the hint shown below the question from the normalized limits; with the default
        /// texts, min 1 max 1 gives "Select **one** answer", min 1 max 3 "Select **a maximum of 3**
        /// answers", min 2 max 1 "Select **a minimum of 2** answers", min 2 max 4 "Select 2-4
        /// answers", and min 3 max 3 "Select 3 answers".
        /// </summary>
        protected FormattedString GeneratePrompt(ActionStructureMultipleChoice choice)
        {
            return this.ExecuteFunction(nameof(GeneratePrompt), () =>
            {
                if ((choice.max_choices > 1) || 
                    (choice.min_choices > 1))
                {
                    // Reached when one limit is above 1; if either limit is still at most 1, only
                    // the larger bound is named.
                    if ((choice.min_choices <= 1) || 
                        (choice.max_choices <= 1))
                    {
						if (choice.min_choices <= 1)
						{
							if (choice.max_choices <= 1)
							{
								return new FormattedString();
							}
							else
							{
								return TextProcessor.ParseMarkDown(16, $"{this.Text_Mission_MultipleChoice_PromptPrefix_Select} {string.Format(this.Text_Mission_MultipleChoice_PromptMaxOfFormat, choice.max_choices)} {this.Text_Mission_MultipleChoice_PromptSuffix_Answers}");
							}
						}
						else
						{
							return TextProcessor.ParseMarkDown(16, $"{this.Text_Mission_MultipleChoice_PromptPrefix_Select} {string.Format(this.Text_Mission_MultipleChoice_PromptMinOfFormat, choice.min_choices)} {this.Text_Mission_MultipleChoice_PromptSuffix_Answers}");
						}
                    }
                    else
                    {
                        // Both limits are above 1 here, so the hint names a range when they differ
                        // and a single count when they are equal.
                        if (choice.min_choices != choice.max_choices)
                        {
                            return TextProcessor.ParseMarkDown(16, $"{this.Text_Mission_MultipleChoice_PromptPrefix_Select} {string.Format("{0}-{1}",  choice.min_choices, choice.max_choices)} {this.Text_Mission_MultipleChoice_PromptSuffix_Answers}");
                        }
                        else
                        {
                            return TextProcessor.ParseMarkDown(16, $"{this.Text_Mission_MultipleChoice_PromptPrefix_Select} {string.Format("{0}",  choice.min_choices)} {this.Text_Mission_MultipleChoice_PromptSuffix_Answers}");
                        }
                    }
                }
                else
                {
                    return TextProcessor.ParseMarkDown(16, $"{this.Text_Mission_MultipleChoice_PromptPrefix_Select} {this.Text_Mission_MultipleChoice_Prompt_One} {this.Text_Mission_MultipleChoice_PromptSuffix_Answer}");
                }
            });
        }

        /// <summary>
        /// When the server result carries no variant id, the one from the route is written into the
        /// result so that ReplaceMonadic still gets a value; with neither present nothing is
        /// replaced.
        /// </summary>
        protected override void UpdateMonadicForSubmitSuccess(ItemResult<ActionSlim, UserSlim, ActionSubmitDetail> result)
        {
            this.ExecuteMethod(nameof(UpdateMonadicForSubmitSuccess), () =>
            {
                if (result.detail.monadic_variant_id.HasValue == false)
                {
                    if (this.MonadicId.HasValue == true)
                    {
                        result.detail.monadic_variant_id = this.MonadicId;
                    }
                }

                if (result.detail.monadic_variant_id.HasValue == true)
                {
                    // Both ids are passed as strings: the mission id and the variant id from the
                    // result.
                    this.ReplaceMonadic(this.Route.Mission.mission_id.ToString(), result.detail.monadic_variant_id.ToString());
                }
            });
        }

        #endregion

        #region commands

        /// <summary>
        /// Opens the image modal at the tapped option; the list is copied so dropping a trailing
        /// none option does not change Options.
        /// </summary>
        public Task NavigateToPhotoViewer(ActionMultipleChoiceOptionItem option)
        {
            return this.ExecuteMethodAsync(nameof(NavigateToPhotoViewer), () =>
            {
                var items = new List<ActionMultipleChoiceOptionItem>(this.Options);

                // None options were moved to the end of the list during initialization, so only
                // the last item is checked and removed.
                if (items.Last().Option.is_none == true)
                {
                    items.RemoveAt(items.Count - 1);
                }

                // The index comes from the full Options list; only the trailing item can have been
                // removed, so earlier indices match the copied list as well.
                var optionIndex = this.Options.IndexOf(option);

                // The modal is pushed on the main thread because navigation touches the UI.
                return BeginInvokeOnMainThreadAsync(async () => 
                {
                    await Navigation.PushModalAsync(new MultipleChoiceImageModal(items, this.Route.Mission, optionIndex, this.ModalCallback));
                });
            });
        }

        /// <summary>
        /// Created lazily on first access and reused afterwards.
        /// </summary>
        protected Command _dismissCommand;

        public virtual Command DismissCommand
        {
            get { return _dismissCommand ?? (_dismissCommand = new Command(Dismiss)); }
        }

        public virtual void Dismiss()
        {
            this.ExecuteMethod(nameof(Dismiss), () =>
            {
                // Closing the free-text panel lets Submittable follow InputValid again.
                this.ShowOther = false;
            });
        }

        protected Command _submitCommand;

        public virtual Command SubmitCommand
        {
            // The command wraps the asynchronous Submit so a binding can trigger it.
            get { return _submitCommand ?? (_submitCommand = new Command(async (obj) => await Submit())); }
        }

        public virtual Task Submit()
        {
            return this.ExecuteMethodAsync(nameof(Submit), async () =>
            {
                // Validation runs with alerts here, so a rejected submit tells the user why and
                // nothing is sent.
                if (this.IsInputValid(false) == false)
                {
                    return;
                }

                if (this.IsMonadic == false)
                {
                    var selected = this.Options
                        .Where(x => x.Selected)
                        .OrderBy(x => x.SelectedStamp)
                        .ToList()
                    ;

                    // Answer ids are sent in selection order; the action's correlation data is
                    // passed through unchanged.
                    var input = new ActionResponseInput
                    {
                        action_id = this.Action.action_id,
                        answer_ids = (from x in selected select x.Option.answer_id).ToArray(),
						correlation_data = this.Action.correlation_data
                    };

                    // Only the first selected "other" item supplies the free-text value, used for
                    // both the stored value and the display text.
                    var other = selected.FirstOrDefault(x => x.Option.is_other == true);

                    if (other != null)
                    {
                        input.response_value = other.Value;
                        input.response_display = other.Value;
                    }

                    if (MonadicId.HasValue)
                    {
                        input.monadic_variant_id = MonadicId;
                    }

                    await this.ProcessSubmit(input);
                }
                else
                {
                    // Picks the first row that has a GridRow, which skips the spacer row;
                    // validation above already required a selected column for it.
                    var row = this.Rows.FirstOrDefault(t => t.GridRow != null);

                    if (row == null)
                    {
                        return;
                    }

                    // The rating answer is the answer id of the chosen column, sent as the only
                    // answer id, and the variant id is always set here, null when there is none.
                    var input = new ActionResponseInput()
                    {
                        action_id = this.Action.action_id,
                        answer_ids = new Guid[] { row.SelectedColumn.Value },
                        monadic_variant_id = this.MonadicId,
						correlation_data = this.Action.correlation_data
                    };

                    await this.ProcessSubmit(input);
                }
            });
        }

        #endregion
    }
}
