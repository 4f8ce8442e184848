/*
 * A Xamarin.Forms date input split into separate month, day and year entries that are combined
 * into one nullable DateTime with validation messages. As the user types, AdjustEntryMonth and
 * AdjustEntryDay pad single digits or split them into the next entry, and move focus forward. When
 * focus leaves the group, a throttled unfocus subscription calls ApplyErrorsAndVisuals. That
 * method parses the three texts into InternalDate, publishes it as Date, rebuilds the Errors
 * dictionary, flips IsValid only when it changes, and refreshes the error text and visuals. In the
 * other direction, setting Date from outside writes the fields back, and InternalDate stops the
 * two directions from feeding each other.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Input;
using Norrotec.Native.Effects;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.Controls.Editors
{
    public partial class DateEditor : BaseContentView, IComposeEntries
    {
        /// <summary>
        /// Holds the dictionary from the latest ComputeErrors run, keyed by error kind so each kind
        /// appears at most once. It is replaced as a whole on every ApplyErrorsAndVisuals call.
        /// </summary>
        protected Dictionary<ErrorKind, string> Errors;
        private bool _isLockVisible;
        private bool _isAutoFocusPreventable;
        private Command _focusMonthCommand;
        private Command _focusDayCommand;
        private Command _focusYearCommand;
        private Command _clearAllCommand;

        /// <summary>
        /// The control's name is passed to the base view. InitializeUI must run after
        /// InitializeComponent because it sets a visual state on the loaded XAML.
        /// </summary>
        public DateEditor() : base(nameof(DateEditor))
        {
            InitializeComponent();
            InitializeUI();
        }

        #region Text

        /// <summary>
        /// Each text property asks the localizer for its token and falls back to the literal shown
        /// when no translation is returned. Values are looked up on every read, not cached.
        /// </summary>
        public string Text_Month_Placeholder => API.Localize(I18NToken.DateEditor_Month_Placeholder, "MM");
        public string Text_Day_Placeholder => API.Localize(I18NToken.DateEditor_Day_Placeholder, "DD");
        public string Text_Year_Placeholder => API.Localize(I18NToken.DateEditor_Year_Placeholder, "YYYY");
        public string Text_Slash => API.Localize(I18NToken.DateEditor_Slash_Placeholder, "/");

        public string Text_Error_Field => API.Localize(I18NToken.DateEditor_DefaultLabel, "Date");

        /// <summary>
        /// The {0} placeholder is filled by ComputeErrors with the label text or, if that is empty,
        /// with Text_Error_Field.
        /// </summary>
        public string Text_Error_Date_Empty => API.Localize(I18NToken.DateEditor_Empty, "{0} cannot be empty.");
        public string Text_Error_Month_Empty => API.Localize(I18NToken.DateEditor_Month_Empty, "Please enter a month.");
        public string Text_Error_Day_Empty => API.Localize(I18NToken.DateEditor_Day_Empty, "Please enter a day.");
        public string Text_Error_Year_Empty => API.Localize(I18NToken.DateEditor_Year_Empty, "Please enter a year.");

        public string Text_Error_Month_Invalid => API.Localize(I18NToken.DateEditor_Month_Invalid, "Please enter a valid month.");
        public string Text_Error_Day_Invalid => API.Localize(I18NToken.DateEditor_Day_Invalid, "Please enter a valid day.");
        public string Text_Error_Year_Invalid => API.Localize(I18NToken.DateEditor_Year_Invalid, "Please enter a valid year.");
        public string Text_Error_Date_Invalid => API.Localize(I18NToken.DateEditor_DateInvalid_General, "Please enter a valid date.");

        /// <summary>
        /// These five lines are the pool RandomDateMinError picks from when the entered date is
        /// earlier than MinDateAllowed.
        /// </summary>
        public string Text_Error_Date_Invalid_Min_1 => API.Localize(I18NToken.DateEditor_DateInvalid_Min_1, "Unless you’re a time traveler, we don’t think so.");
        public string Text_Error_Date_Invalid_Min_2 => API.Localize(I18NToken.DateEditor_DateInvalid_Min_2, "Unless you’re a vampire, we don’t think so.");
        public string Text_Error_Date_Invalid_Min_3 => API.Localize(I18NToken.DateEditor_DateInvalid_Min_3, "Sorry, we don’t collect data from immortals.");
        public string Text_Error_Date_Invalid_Min_4 => API.Localize(I18NToken.DateEditor_DateInvalid_Min_4, "What are you, Captain America?");
        public string Text_Error_Date_Invalid_Min_5 => API.Localize(I18NToken.DateEditor_DateInvalid_Min_5, "Was it cold in that iceberg you got frozen in?");

        /// <summary>
        /// These five lines are the pool RandomDateMaxError picks from when the entered date is
        /// later than MaxDateAllowed.
        /// </summary>
        public string Text_Error_Date_Invalid_Max_1 => API.Localize(I18NToken.DateEditor_DateInvalid_Max_1, "Unless you’re a time traveler, we don’t think so");
        public string Text_Error_Date_Invalid_Max_2 => API.Localize(I18NToken.DateEditor_DateInvalid_Max_2, "Sorry, we don’t collect data from time travelers.");
        public string Text_Error_Date_Invalid_Max_3 => API.Localize(I18NToken.DateEditor_DateInvalid_Max_3, "You’re from the future and you’re doing THIS?");
        public string Text_Error_Date_Invalid_Max_4 => API.Localize(I18NToken.DateEditor_DateInvalid_Max_4, "Tell us, is the future a nice place to live?");
        public string Text_Error_Date_Invalid_Max_5 => API.Localize(I18NToken.DateEditor_DateInvalid_Max_5, "Were you sent to save Sarah Connor?");

        #endregion

        #region Subscriptions

        /// <summary>
        /// Each subscription stays non-null while its entry's throttled Unfocused stream is live.
        /// SubsribeToUnfocusEvents creates one only if the slot is null, and
        /// UnsubscribeToUnfocusEvents disposes all three and nulls them so they can be created
        /// again.
        /// </summary>
        protected IDisposable UnfocusMonthSubscription { get; set; }
        protected IDisposable UnfocusDaySubscription { get; set; }
        protected IDisposable UnfocusYearSubscription { get; set; }

        #endregion

        #region On Touch

        /// <summary>
        /// The date last built from the entry texts or pushed into them from Date.
        /// OnPropertyChanged compares it with Date to tell an outside change from the echo of the
        /// control's own assignment.
        /// </summary>
        protected DateTime? InternalDate { get; set; }

        protected bool WasMonthTouched { get; set; }
        protected bool WasDayTouched { get; set; }
        protected bool WasYearTouched { get; set; }
        protected bool WasAllTouched => WasMonthTouched && WasDayTouched && WasYearTouched;

        #endregion

        #region Attempted

        protected bool HasMonthAttempted { get; set; }
        protected bool HasDayAttempted { get; set; }
        protected bool HasYearAttempted { get; set; }
        protected bool HasAllAttempted => HasMonthAttempted && HasDayAttempted && HasYearAttempted;

        #endregion

        #region Properties

        public bool IsLockVisible
        {
            get => _isLockVisible;
            set => SetProperty(ref _isLockVisible, value);
        }

        /// <summary>
        /// Setting this to true adds an AutoFocusEffect only if none is attached yet, so repeated
        /// sets never stack effects. Setting it back to false leaves an attached effect in place.
        /// </summary>
        public bool IsAutoFocusablePreventable
        {
            get => _isAutoFocusPreventable;
            set
            {
                SetProperty(ref _isAutoFocusPreventable, value);
                if (_isAutoFocusPreventable 
                    && Effects.FirstOrDefault(x => x is AutoFocusEffect) == null)
                    Effects.Add(new AutoFocusEffect());
            }
        }

        public DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public bool IsDateLocked
        {
            get => (bool)GetValue(IsDateLockedProperty);
            set => SetValue(IsDateLockedProperty, value);
        }

        public DateTime? MinDateAllowed
        {
            get => (DateTime?)GetValue(MinDateAllowedProperty);
            set => SetValue(MinDateAllowedProperty, value);
        }

        public DateTime? MaxDateAllowed
        {
            get => (DateTime?)GetValue(MaxDateAllowedProperty);
            set => SetValue(MaxDateAllowedProperty, value);
        }

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public ReturnType ReturnType
        {
            get => (ReturnType)GetValue(ReturnTypeProperty);
            set => SetValue(ReturnTypeProperty, value);
        }

        public ICommand ReturnCommand
        {
            get => (ICommand)GetValue(ReturnCommandProperty);
            set => SetValue(ReturnCommandProperty, value);
        }

        public string HintText
        {
            get => (string)GetValue(HintTextProperty);
            set => SetValue(HintTextProperty, value);
        }

        public bool IsCustomErrorVisible
        {
            get => (bool)GetValue(IsCustomErrorVisibleProperty);
            set => SetValue(IsCustomErrorVisibleProperty, value);
        }

        public string CustomErrorMessage
        {
            get => (string)GetValue(CustomErrorMessageProperty);
            set => SetValue(CustomErrorMessageProperty, value);
        }

        /// <summary>
        /// Each focus command is created on first access and then cached in its backing field, so
        /// bindings always receive the same instance.
        /// </summary>
        public Command FocusMonthCommand => _focusMonthCommand ?? (_focusMonthCommand = new Command(FocusMonth));

        /// <summary>
        /// Focusing is skipped while any entry already has focus. This keeps a programmatic call
        /// from pulling the cursor away from the field the user is typing in.
        /// </summary>
        public void FocusMonth() => ExecuteMethod(nameof(FocusMonth), () =>
        {
            if (HasFocusedEntry) return;

            editorMonthEntry.Focus();
        });

        public Command FocusDayCommand => _focusDayCommand ?? (_focusDayCommand = new Command(FocusDay));

        public void FocusDay() => ExecuteMethod(nameof(FocusDay), () =>
        {
            if (HasFocusedEntry) return;

            editorDayEntry.Focus();
        });

        public Command FocusYearCommand => _focusYearCommand ?? (_focusYearCommand = new Command(FocusYear));
        public void FocusYear() => ExecuteMethod(nameof(FocusYear), () =>
        {
            if (HasFocusedEntry) return;

            editorYearEntry.Focus();
        });

        public Command ClearAllCommand => _clearAllCommand ?? (_clearAllCommand = new Command(ClearAll));
        /// <summary>
        /// Clears day, month and year, then tries to put the cursor in the month entry. Like the
        /// other focus methods, FocusMonth does nothing if an entry is still focused.
        /// </summary>
        private void ClearAll() => ExecuteMethod(nameof(ClearAll), () =>
        {
            editorDayEntry.Text = "";
            editorMonthEntry.Text = "";
            editorYearEntry.Text = "";

            FocusMonth();
        });
        #endregion

        /// <summary>
        /// The control starts in the Unfocused visual state, before any input or validation has
        /// happened.
        /// </summary>
        private void InitializeUI() => ExecuteMethod(nameof(InitializeUI), () => SetVisualState("Unfocused"));

        /// <summary>
        /// Each stream waits until an entry's Unfocused events have been quiet for 100 ms before
        /// emitting. When focus hops from month to day, the unfocus is then handled only after the
        /// hop, and the HasFocusedEntry check in the handler sees the new focus. Results are
        /// marshalled to the synchronization context that is current when this method runs.
        /// </summary>
        protected void SubsribeToUnfocusEvents() => ExecuteMethod(nameof(SubsribeToUnfocusEvents), () =>
        {
            if (UnfocusMonthSubscription == null)
                UnfocusMonthSubscription = Observable.FromEventPattern<FocusEventArgs>(editorMonthEntry, "Unfocused").Throttle(TimeSpan.FromMilliseconds(100)).ObserveOn(SynchronizationContext.Current).Subscribe(UnfocusedEntryDebounced);

            if (UnfocusDaySubscription == null)
                UnfocusDaySubscription = Observable.FromEventPattern<FocusEventArgs>(editorDayEntry, "Unfocused").Throttle(TimeSpan.FromMilliseconds(100)).ObserveOn(SynchronizationContext.Current).Subscribe(UnfocusedEntryDebounced);

            if (UnfocusYearSubscription == null)
                UnfocusYearSubscription = Observable.FromEventPattern<FocusEventArgs>(editorYearEntry, "Unfocused").Throttle(TimeSpan.FromMilliseconds(100)).ObserveOn(SynchronizationContext.Current).Subscribe(UnfocusedEntryDebounced);
        });

        protected void UnsubscribeToUnfocusEvents() => ExecuteMethod(nameof(UnsubscribeToUnfocusEvents), () =>
        {
            UnfocusMonthSubscription = UnfocusMonthSubscription.DisposeSafe();
            UnfocusDaySubscription = UnfocusDaySubscription.DisposeSafe();
            UnfocusYearSubscription = UnfocusYearSubscription.DisposeSafe();
        });

        /// <summary>
        /// Validation runs only when focus has truly left all three entries. After it runs, the
        /// subscriptions are disposed, so they must be subscribed again before the next focus-out
        /// is observed.
        /// </summary>
        protected void UnfocusedEntryDebounced(EventPattern<FocusEventArgs> e) => ExecuteMethodOnMainThread(nameof(UnfocusedEntryDebounced), () =>
        {
            if (HasFocusedEntry) return;

            ApplyErrorsAndVisuals();
            UnsubscribeToUnfocusEvents();
        });

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) => ExecuteMethod(nameof(OnPropertyChanged), () =>
        {
            base.OnPropertyChanged(propertyName);

            // Locking disables input and shows the lock indicator, and unlocking reverses both.
            // The two flags always change together.
            if (propertyName == IsDateLockedProperty.PropertyName)
            {
                if (IsDateLocked)
                {
                    IsEnabled = false;
                    IsLockVisible = true;
                }
                else
                {
                    IsEnabled = true;
                    IsLockVisible = false;
                }
            }

            // When ApplyErrorsAndVisuals assigns Date = InternalDate, the two are equal here and
            // the fields are not rewritten. Only a Date set from outside pushes new text into the
            // entries.
            if (propertyName == DateProperty.PropertyName)
            {
                if (InternalDate != Date)
                    ApplyDateToMonthDayYearFields(Date);
            }

            if (propertyName == IsCustomErrorVisibleProperty.PropertyName)
                ApplyErrorsAndVisuals();
        });

        /// <summary>
        /// A null date returns early and leaves the current texts untouched, so clearing Date from
        /// outside does not clear the fields. Month and day are written with two digits. The year
        /// is written as its plain number, which is four digits for years 1000 and later.
        /// </summary>
        protected void ApplyDateToMonthDayYearFields(DateTime? dateTime) => ExecuteMethod(nameof(ApplyDateToMonthDayYearFields), () =>
        {
            if (dateTime == null) return;

            editorMonthEntry.Text = dateTime.Value.ToString("MM");
            editorDayEntry.Text = dateTime.Value.ToString("dd");
            editorYearEntry.Text = dateTime.Value.Year.ToString();

            InternalDate = dateTime;
        });

        public void ApplyErrorsAndVisuals() => ExecuteMethod(nameof(ApplyErrorsAndVisuals), () =>
        {
            // InternalDate must be computed before ComputeErrors, because the min, max and
            // date_invalid checks read it. An unparsable combination yields null, which also
            // clears Date.
            InternalDate = CreateDateTime(editorMonthEntry.Text, editorDayEntry.Text, editorYearEntry.Text);
            Date = InternalDate != null ? InternalDate : null;

            Errors = ComputeErrors();

            // IsValid is assigned only when its value actually flips, so bound listeners are not
            // notified on every unfocus.
            if (Errors.Count == 0)
            {
                if (!IsValid)
                {
                    IsValid = true;
                    Console.WriteLine($"IsValid is true");
                }
            }
            else
            {
                if (IsValid)
                {
                    IsValid = false;
                    Console.WriteLine($"IsValid is false");
                }
            }
            
            SetErrorText();
            ApplyVisuals();
        });


        /// <summary>
        /// Each keystroke in the month entry is normalized here. A lone digit 2–9 cannot start a
        /// two-digit month, so it is passed to ConvertToDoubleDigitString and focus jumps to the
        /// day. A lone 0 or 1 waits for a second digit. Any non-digit character clears the entry.
        /// </summary>
        protected void AdjustEntryMonth() => ExecuteMethod(nameof(AdjustEntryMonth), () =>
        {
            if (editorMonthEntry.Text.Length == 1)
            {
                if (int.TryParse(editorMonthEntry.Text[0].ToString(), out var monthNumberFirst))
                {
                    if (monthNumberFirst > 1)
                    {
                        editorMonthEntry.Text = monthNumberFirst.ConvertToDoubleDigitString();
                        editorDayEntry.Focus();
                    }
                }
                else
                {
                    editorMonthEntry.Text = string.Empty;
                }
            }

            // This block also runs right after the single-digit branch has rewritten the text, so
            // a padded value is checked again. Examples: "07" advances to day. "12" advances. "13"
            // keeps the 1 as the month and moves 3 into the day entry. "25" or anything else
            // starting with 2–9 is left as typed, and only fails later when parsing.
            if (editorMonthEntry.Text.Length == 2)
            {
                if (int.TryParse(editorMonthEntry.Text[0].ToString(), out var monthNumFirst))
                {
                    if (int.TryParse(editorMonthEntry.Text[1].ToString(), out var monthNumSecond))
                    {
                        if (monthNumFirst == 0)
                        {
                            editorDayEntry.Focus();
                            return;
                        }

                        if (monthNumFirst == 1)
                        {
                            if (monthNumSecond <= 2)
                            {
                                editorDayEntry.Focus();
                                return;
                            }
                            else
                            {
                                editorMonthEntry.Text = monthNumFirst.ConvertToDoubleDigitString();
                                editorDayEntry.Text = monthNumSecond.ToString();
                                editorDayEntry.Focus();
                                return;
                            }
                        }
                    }
                    else
                    {
                        editorMonthEntry.Text = string.Empty;
                    }
                }
                else
                {
                    editorMonthEntry.Text = string.Empty;
                }
            }
        });


        /// <summary>
        /// A single day digit above 3 cannot start a valid day, so "4" becomes "04" and focus moves
        /// to the year. When the month is "02", a lone 3 is also padded to "03", since February has
        /// no day 30 or 31. Non-digits clear the entry.
        /// </summary>
        protected void AdjustEntryDay() => ExecuteMethod(nameof(AdjustEntryDay), () =>
        {
            if (editorDayEntry.Text.Length == 1)
            {
                if (int.TryParse(editorDayEntry.Text[0].ToString(), out var dayNumberFirst))
                {
                    if (!string.IsNullOrEmpty(editorMonthEntry.Text))
                    {
                        if (editorMonthEntry.Text == "02" && dayNumberFirst > 2)
                        {
                            editorDayEntry.Text = $"{0}{dayNumberFirst}";
                            editorYearEntry.Focus();
                        }
                    }

                    if (dayNumberFirst > 3)
                    {
                        editorDayEntry.Text = $"{0}{dayNumberFirst}";
                        editorYearEntry.Focus();
                    }
                }
                else
                    editorDayEntry.Text = string.Empty;
            }

            // A two-digit day starting with 0, 1 or 3 advances to the year. One starting with 2
            // advances only when the month is "02"; for other months, "25" stays in the day entry
            // without moving focus. No range checks beyond the first digit happen here. A value
            // such as "39" or "31" in a short month is caught later when CreateDateTime fails.
            if (editorDayEntry.Text.Length == 2)
            {
                if (int.TryParse(editorDayEntry.Text[0].ToString(), out var dayNumFirst))
                {
                    if (int.TryParse(editorDayEntry.Text[1].ToString(), out var dayNumSecond))
                    {
                        if (dayNumFirst == 0 || dayNumFirst == 1)
                        {
                            editorYearEntry.Focus();
                            return;
                        }

                        if (dayNumFirst == 2)
                        {
                            if (!string.IsNullOrEmpty(editorMonthEntry.Text))
                            {
                                if (editorMonthEntry.Text == "02")
                                {
                                    editorYearEntry.Focus();
                                    return;
                                }
                            }
                        }

                        if (dayNumFirst == 3)
                        {
                            editorYearEntry.Focus();
                            return;
                        }
                    }
                    else
                    {
                        editorDayEntry.Text = string.Empty;
                    }
                }
                else
                {
                    editorDayEntry.Text = string.Empty;
                }
            }
        });

        /// <summary>
        /// The parts are joined as month/day/year and parsed with the invariant culture's short
        /// date pattern "d". Any parse failure, such as "02/30/2021", an empty part or a two-digit
        /// year, is caught and returns null instead of throwing.
        /// </summary>
        protected DateTime? CreateDateTime(string month, string day, string year) => ExecuteFunction(nameof(CreateDateTime), () =>
        {
            DateTime? dateTime = null;

            try
            {
                dateTime = DateTime.ParseExact($"{month}/{day}/{year}", "d", CultureInfo.InvariantCulture);
                return dateTime;
            }
            catch
            {
                return dateTime;
            }
        });

        /// <summary>
        /// Every applicable error is collected rather than stopping at the first one. For example,
        /// with all three fields empty the result holds seven entries: empty, the three *_empty
        /// kinds and the three *_invalid kinds.
        /// </summary>
        protected Dictionary<ErrorKind, string> ComputeErrors() => ExecuteFunction(nameof(ComputeErrors), () =>
        {
            var dict = new Dictionary<ErrorKind, string>();
            var fieldName = !string.IsNullOrEmpty(editorLabel.Text) ? editorLabel.Text : Text_Error_Field;

            // A failed TryParse leaves the number at 0, so non-numeric text is treated the same as
            // a zero value in the checks below.
            var monthFilled = int.TryParse(editorMonthEntry.Text, out var monthNum);
            var dayFilled = int.TryParse(editorDayEntry.Text, out var dayNum);
            var yearFilled = int.TryParse(editorYearEntry.Text, out var yearNum);

            if (string.IsNullOrEmpty(editorMonthEntry.Text) && string.IsNullOrEmpty(editorDayEntry.Text) && string.IsNullOrEmpty(editorYearEntry.Text))
                dict[ErrorKind.empty] = string.Format(Text_Error_Date_Empty, fieldName);

            if (string.IsNullOrEmpty(editorMonthEntry.Text))
                dict[ErrorKind.month_empty] = Text_Error_Month_Empty;

            if (string.IsNullOrEmpty(editorDayEntry.Text))
                dict[ErrorKind.day_empty] = Text_Error_Day_Empty;

            if (string.IsNullOrEmpty(editorYearEntry.Text))
                dict[ErrorKind.year_empty] = Text_Error_Year_Empty;

            // Length is checked rather than range, so "00" is flagged through monthNum == 0, but
            // "13" passes this check and is flagged only through date_invalid.
            if (string.IsNullOrEmpty(editorMonthEntry.Text) || editorMonthEntry.Text.Length != 2 || monthNum == 0)
                dict[ErrorKind.month_invalid] = Text_Error_Month_Invalid;

            if (string.IsNullOrEmpty(editorDayEntry.Text) || editorDayEntry.Text.Length != 2 || dayNum == 0)
                dict[ErrorKind.day_invalid] = Text_Error_Day_Invalid;

            if (string.IsNullOrEmpty(editorYearEntry.Text) || editorYearEntry.Text.Length != 4 || yearNum == 0)
                dict[ErrorKind.year_invalid] = Text_Error_Year_Invalid;

            // Bounds are checked only when both the bound and a parsed date exist, so an
            // unparsable date never produces a min or max error.
            if (MinDateAllowed != null)
                if (InternalDate != null)
                    if (InternalDate < MinDateAllowed)
                        dict[ErrorKind.min] = RandomDateMinError();

            if (MaxDateAllowed != null)
                if (InternalDate != null)
                    if (InternalDate > MaxDateAllowed)
                        dict[ErrorKind.max] = RandomDateMaxError();

            // This covers parts that are individually non-zero but do not form a real date. For
            // example, 02/30/2021 parses each part to a non-zero number, but CreateDateTime
            // returns null, so the date_invalid error is added.
            if (InternalDate == null && monthNum != 0 && dayNum != 0 && yearNum != 0)
                dict[ErrorKind.date_invalid] = Text_Error_Date_Invalid;

            // A custom error from the host is added to the dictionary like any other kind, so it
            // alone is enough to make IsValid false.
            if (IsCustomErrorVisible) dict[ErrorKind.custom] = CustomErrorMessage;

            return dict;
        });


        /// <summary>
        /// One of the five "too early" messages is chosen through NextRandom. A new choice is made
        /// each time ComputeErrors runs.
        /// </summary>
        protected string RandomDateMinError() => ExecuteFunction(nameof(RandomDateMinError), () =>
        {
            return new[]
            {
                Text_Error_Date_Invalid_Min_1,
                Text_Error_Date_Invalid_Min_2,
                Text_Error_Date_Invalid_Min_3,
                Text_Error_Date_Invalid_Min_4,
                Text_Error_Date_Invalid_Min_5
            }.NextRandom();
        });

        /// <summary>
        /// One of the five "too late" messages is chosen through NextRandom, in the same way as
        /// RandomDateMinError.
        /// </summary>
        protected string RandomDateMaxError() => ExecuteFunction(nameof(RandomDateMaxError), () =>
        {
            return new[]
            {
                Text_Error_Date_Invalid_Max_1,
                Text_Error_Date_Invalid_Max_2,
                Text_Error_Date_Invalid_Max_3,
                Text_Error_Date_Invalid_Max_4,
                Text_Error_Date_Invalid_Max_5
            }.NextRandom();
        });
    }
}
