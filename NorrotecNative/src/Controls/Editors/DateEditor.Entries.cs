/*
 * Drives a three-part month/day/year date editor: it picks one message from the shared Errors
 * dictionary, chooses a visual state from focus, errors and hint text, and pushes that state to
 * every child view. The focus and text-changed handlers on the three entries set the touched and
 * attempted flags and then call ApplyErrorsAndVisuals. ApplyVisuals reads those flags through
 * WasAllTouched and HasAllAttempted. ShouldTouchEndEditing and HasFocusedEntry expose the editor's
 * parts and focus to callers through IComposeEntries.
 */
using FFImageLoading.Svg.Forms;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Plugin.GoogleAnalytics;
using Norrotec.Native.Effects;
using Norrotec.Native.Models.UI;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors {
    public partial class DateEditor : Elements.BaseContentView, IComposeEntries {

        #region Methods

        /// <summary>
        /// Shows exactly one message, the first key found in this fixed priority: custom, empty,
        /// month_empty, day_empty, year_empty, month_invalid, day_invalid, year_invalid, min, max,
        /// date_invalid. For example, Errors holding both max and day_invalid shows the day_invalid
        /// text.
        /// </summary>
        protected void SetErrorText() {
            ExecuteMethod(
                nameof(SetErrorText),
                () => {
                    // If Errors is non-empty but holds none of the listed keys, no branch matches
                    // and errorLabel keeps its previous text.
                    if (Errors.Count > 0) {
                        if (Errors.ContainsKey(ErrorKind.custom)) {
                            errorLabel.Text = Errors[ErrorKind.custom];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.empty)) {
                            errorLabel.Text = Errors[ErrorKind.empty];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.month_empty)) {
                            errorLabel.Text = Errors[ErrorKind.month_empty];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.day_empty)) {
                            errorLabel.Text = Errors[ErrorKind.day_empty];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.year_empty)) {
                            errorLabel.Text = Errors[ErrorKind.year_empty];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.month_invalid)) {
                            errorLabel.Text = Errors[ErrorKind.month_invalid];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.day_invalid)) {
                            errorLabel.Text = Errors[ErrorKind.day_invalid];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.year_invalid)) {
                            errorLabel.Text = Errors[ErrorKind.year_invalid];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.min)) {
                            errorLabel.Text = Errors[ErrorKind.min];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.max)) {
                            errorLabel.Text = Errors[ErrorKind.max];
                            return;
                        }
                        if (Errors.ContainsKey(ErrorKind.date_invalid)) {
                            errorLabel.Text = Errors[ErrorKind.date_invalid];
                            return;
                        }
                    } else {
                        // The label is cleared only when Errors is completely empty.
                        errorLabel.Text = string.Empty;
                    }
                }
            );
        }

        /// <summary>
        /// While an entry has focus, errors are shown only once the user has had a fair chance to
        /// finish. That means all parts are touched and the focused entry is full, or all parts
        /// have been attempted. Otherwise the hint or plain focused state is shown. Unfocused, any
        /// error shows at once.
        /// </summary>
        protected void ApplyVisuals() {
            ExecuteMethod(
                nameof(ApplyVisuals),
                () => {
                    if (HasFocusedEntry) {
                        // Example: errors exist, the month entry is focused with "1", and not all
                        // parts are touched or attempted. Both conditions fail, so the result is
                        // FocusedHasHint if HintText is set, or Focused if not.
                        if ((Errors.Count > 0 && WasAllTouched && HasCompletedFirstPassOnFocusedEntry()) || (Errors.Count > 0 && HasAllAttempted)) {
                            SetVisualState("FocusedHasError");
                        } else if (!string.IsNullOrEmpty(HintText)) {
                            SetVisualState("FocusedHasHint");
                        } else {
                            SetVisualState("Focused");
                        }
                    } else if (Errors.Count > 0) {
                        SetVisualState("UnfocusedHasError");
                    } else if (!string.IsNullOrEmpty(HintText)) {
                        SetVisualState("UnfocusedHasHint");
                    } else {
                        SetVisualState("Unfocused");
                    }
                }
            );
        }

        /// <summary>
        /// The same state name goes to all nine child views so the label, entries, slashes, bar,
        /// hint and error label always change together.
        /// </summary>
        protected void SetVisualState(string visualState) {
            ExecuteMethod(
                nameof(SetVisualState),
                () => {
                    VisualStateManager.GoToState(editorLabel, visualState);
                    VisualStateManager.GoToState(editorDayEntry, visualState);
                    VisualStateManager.GoToState(editorMonthEntry, visualState);
                    VisualStateManager.GoToState(editorYearEntry, visualState);
                    VisualStateManager.GoToState(slashOne, visualState);
                    VisualStateManager.GoToState(slashTwo, visualState);
                    VisualStateManager.GoToState(editorBar, visualState);
                    VisualStateManager.GoToState(hintLabel, visualState);
                    VisualStateManager.GoToState(errorLabel, visualState);
                }
            );
        }

        /// <summary>
        /// True only when the focused entry holds its full length: 2 characters for month or day, 4
        /// for year. Null text gives a null length, which is not equal to 2 or 4, so it counts as
        /// not complete.
        /// </summary>
        protected bool HasCompletedFirstPassOnFocusedEntry() {
            return ExecuteFunction(
                nameof(HasCompletedFirstPassOnFocusedEntry),
                () => {
                    if (editorMonthEntry.IsFocused || editorDayEntry.IsFocused || editorYearEntry.IsFocused) {
                        if (editorMonthEntry.IsFocused) {
                            if (editorMonthEntry.Text?.Length == 2) {
                                return true;
                            }
                        }
                        if (editorDayEntry.IsFocused) {
                            if (editorDayEntry.Text?.Length == 2) {
                                return true;
                            }
                        }
                        if (editorYearEntry.IsFocused) {
                            if (editorYearEntry.Text?.Length == 4) {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            );
        }

        #endregion Methods

        #region Composite Properties

        /// <summary>
        /// Returns false for a touch on any of the editor's own parts, including the gdBase
        /// container around them. Moving between month, day and year therefore does not end
        /// editing. A touch on any other element, or a null source, returns true.
        /// </summary>
        public bool ShouldTouchEndEditing(VisualElement touchSourceElement) {
            return ExecuteFunction(
                nameof(ShouldTouchEndEditing),
                () => {
                    if (touchSourceElement == editorLabel ||
                        touchSourceElement == editorBar ||
                        touchSourceElement == slashOne ||
                        touchSourceElement == slashTwo ||
                        touchSourceElement == hintLabel ||
                        touchSourceElement == errorLabel ||
                        touchSourceElement == editorMonthEntry ||
                        touchSourceElement == editorDayEntry ||
                        touchSourceElement == editorYearEntry ||
                        touchSourceElement == gdBase) {
                        return false;
                    }
                    return true;
                }
            );
        }

        /// <summary>
        /// True while any one of the three entries has focus.
        /// </summary>
        public bool HasFocusedEntry {
            get {
                if (editorMonthEntry.IsFocused || editorDayEntry.IsFocused || editorYearEntry.IsFocused) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Always null; this editor exposes no single Entry through IComposeEntries.
        /// </summary>
        public Entry Entry => null;

        #endregion Composite Properties

        #region Events

        /// <summary>
        /// The work runs only if the entry still reports IsFocused when the handler runs.
        /// WasMonthTouched is set after ApplyErrorsAndVisuals, so on the first focus that pass
        /// still sees the month as untouched.
        /// </summary>
        private void editorMonthEntry_Focused(object sender, FocusEventArgs e) {
            ExecuteMethod(
                nameof(editorMonthEntry_Focused),
                () => {
                    if (editorMonthEntry.IsFocused) {
                        SubsribeToUnfocusEvents();
                        ApplyErrorsAndVisuals();
                        WasMonthTouched = true;
                    }
                }
            );
        }

        /// <summary>
        /// Same order as the month handler: subscribe, apply errors and visuals, then mark the day
        /// as touched.
        /// </summary>
        private void editorDayEntry_Focused(object sender, FocusEventArgs e) {
            ExecuteMethod(
                nameof(editorDayEntry_Focused),
                () => {
                    if (editorDayEntry.IsFocused) {
                        SubsribeToUnfocusEvents();
                        ApplyErrorsAndVisuals();
                        WasDayTouched = true;
                    }
                }
            );
        }

        /// <summary>
        /// Same order as the month handler, with WasYearTouched set last.
        /// </summary>
        private void editorYearEntry_Focused(object sender, FocusEventArgs e) {
            ExecuteMethod(
                nameof(editorYearEntry_Focused),
                () => {
                    if (editorYearEntry.IsFocused) {
                        SubsribeToUnfocusEvents();
                        ApplyErrorsAndVisuals();
                        WasYearTouched = true;
                    }
                }
            );
        }

        /// <summary>
        /// HasMonthAttempted becomes true when the text reaches two characters. Nothing here sets
        /// it back to false, so deleting a digit leaves it set. AdjustEntryMonth runs before
        /// ApplyErrorsAndVisuals, so the error pass sees whatever the adjustment leaves.
        /// </summary>
        private void editorMonthEntry_TextChanged(object sender, TextChangedEventArgs e) {
            ExecuteMethod(
                nameof(editorMonthEntry_TextChanged),
                () => {
                    if (editorMonthEntry.Text?.Length == 2) {
                        HasMonthAttempted = true;
                    }
                    AdjustEntryMonth();
                    ApplyErrorsAndVisuals();
                }
            );
        }

        /// <summary>
        /// Mirrors the month handler: two characters mark the day as attempted, and AdjustEntryDay
        /// runs before errors and visuals are applied.
        /// </summary>
        private void editorDayEntry_TextChanged(object sender, TextChangedEventArgs e) {
            ExecuteMethod(
                nameof(editorDayEntry_TextChanged),
                () => {
                    if (editorDayEntry.Text?.Length == 2) {
                        HasDayAttempted = true;
                    }
                    AdjustEntryDay();
                    ApplyErrorsAndVisuals();
                }
            );
        }

        /// <summary>
        /// The year needs four characters to count as attempted. Unlike month and day, no adjust
        /// step runs before ApplyErrorsAndVisuals.
        /// </summary>
        private void editorYearEntry_TextChanged(object sender, TextChangedEventArgs e) {
            ExecuteMethod(
                nameof(editorYearEntry_TextChanged),
                () => {
                    if (editorYearEntry.Text?.Length == 4) {
                        HasYearAttempted = true;
                    }
                    ApplyErrorsAndVisuals();
                }
            );
        }

        #endregion Events
    }
}
