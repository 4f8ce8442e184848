/*
 * Builds the view models behind a grid-scale question, where each statement row is answered by
 * picking one column. The view model reads the grid from the route's mission and creates one row
 * object per grid row. Each row gets its own set of column objects, so a selection in one row
 * never marks columns in another. The grid rows are shuffled or sorted, then framed by a header,
 * an instruction row and a trailing spacer. When a column is picked, the row updates its columns
 * and calls back into the view model, which re-checks whether every real row has an answer. Submit
 * sends one column/row answer-id pair per real row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.Native.ViewModels
{
    /// <summary>
    /// One selectable cell in a grid row; it wraps a grid column item and derives its colors from
    /// whether it is selected.
    /// </summary>
    public class ActionGridScaleColumn : PropertyClass
    {
        public ActionGridScaleColumn() => Initialize();

        private bool _selected;
        public bool Selected
        {
            get => _selected;
            set
            {
                // BackgroundColor and TextColor are computed from Selected, so bindings must be
                // told to re-read them whenever it actually changes.
                if (SetProperty(ref _selected, value))
                {
                    OnPropertyChanged(nameof(BackgroundColor));
                    OnPropertyChanged(nameof(TextColor));
                }
            }
        }

        private Color _actionColor;
        public Color ActionColor
        {
            get => _actionColor;
            set => SetProperty(ref _actionColor, value);
        }

        public Color BackgroundColor => Selected ? ActionColor : Color.White;

        public Color TextColor => Selected ? Color.White : Color.Black;

        /// <summary>
        /// Falls back to the column's priority as text when ui_text is blank, and to an empty
        /// string when no grid item is attached.
        /// </summary>
        public string Text
        {
            get
            {
                if (GridItem != null)
                {
                    if (!string.IsNullOrWhiteSpace(GridItem.ui_text))
                    {
                        return GridItem.ui_text;
                    }
                    else
                    {
                        return GridItem.priority.ToString();
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }


        public ActionStructureGridItem GridItem { get; set; }


        public void Initialize() => CoreUtility.ExecuteMethod($"{nameof(ActionGridScaleColumn)}.{nameof(Initialize)}", () =>
        {
            ActionColor = Helpers.ResourcesUtility.GetColorResource(
                "DefaultActionColor", Color.FromHex("#3589F9"));
        });
    }

    /// <summary>
    /// One line of the grid list. It is either a header, an instruction, a spacer, or a real answer
    /// row that carries GridRow and Columns. Only real answer rows have GridRow set, and validation
    /// and submit depend on that to skip the others.
    /// </summary>
    public class ActionGridScaleRow : BaseClass
    {
        public ActionGridScaleRow() : base(nameof(ActionGridScaleRow)) => Initialize();

        /// <summary>
        /// Invoked after every SelectColumn call; the view model assigns it so it can re-run
        /// validation.
        /// </summary>
        public Action<ActionGridScaleRow> OnSelectedChanged { get; set; }


        private bool _isHeader;
        public bool IsHeader
        {
            get => _isHeader;
            set => SetProperty(ref _isHeader, value);
        }

        private bool _isSpacer;
        public bool IsSpacer
        {
            get => _isSpacer;
            set => SetProperty(ref _isSpacer, value);
        }

        private bool _isInstruction;
        public bool IsInstruction
        {
            get => _isInstruction;
            set => SetProperty(ref _isInstruction, value);
        }

        private DateTime? _selectedStamp;
        public DateTime? SelectedStamp
        {
            get => _selectedStamp;
            set => SetProperty(ref _selectedStamp, value);
        }

        private Color _actionColor;
        public Color ActionColor
        {
            get => _actionColor;
            set => SetProperty(ref _actionColor, value);
        }

        private Guid? _selectedColumn;
        public Guid? SelectedColumn
        {
            get => _selectedColumn;
            set
            {
                if (SetProperty(ref _selectedColumn, value))
                {
                    // HasSelection is derived from SelectedColumn, so it needs its own change
                    // notification.
                    OnPropertyChanged(nameof(HasSelection));
                }
            }
        }

        private string _selectedText;
        public string SelectedText
        {
            get => _selectedText;
            set => SetProperty(ref _selectedText, value);
        }

        public bool HasSelection => SelectedColumn.HasValue;


        private FormattedString _instructionText;
        public FormattedString InstructionText
        {
            get => _instructionText;
            set => SetProperty(ref _instructionText, value);
        }

        private FormattedString _formattedText;
        public FormattedString FormattedText
        {
            get => _formattedText;
            set => SetProperty(ref _formattedText, value);
        }

        private FormattedString _leftText;
        public FormattedString LeftText
        {
            get => _leftText;
            set => SetProperty(ref _leftText, value);
        }

        private FormattedString _centerText;
        public FormattedString CenterText
        {
            get => _centerText;
            set => SetProperty(ref _centerText, value);
        }

        private FormattedString _rightText;
        public FormattedString RightText
        {
            get => _rightText;
            set => SetProperty(ref _rightText, value);
        }


        private ActionStructureGridItem _gridRow;
        public ActionStructureGridItem GridRow
        {
            get => _gridRow;
            set => SetProperty(ref _gridRow, value);
        }

        private List<ActionGridScaleColumn> _columns;
        public List<ActionGridScaleColumn> Columns
        {
            get => _columns;
            set => SetProperty(ref _columns, value);
        }


        /// <summary>
        /// Records the chosen column's answer id and text on the row, then marks as selected only
        /// the column whose answer id matches. Example: picking the third of five columns leaves
        /// that one Selected and the other four cleared. After that it notifies the owner and plays
        /// the toast on the given visual.
        /// </summary>
        public virtual void SelectColumn(ActionGridScaleColumn column, VisualElement visual) => ExecuteMethod(nameof(SelectColumn), () =>
        {
            if (column != null)
            {
                SelectedColumn = column.GridItem.answer_id;
                SelectedText = column.Text;
            }
            else
            {
                SelectedColumn = null;
                SelectedText = string.Empty;
            }

            foreach (var row in Columns)
            {
                if (row.GridItem.answer_id != column.GridItem.answer_id)
                {
                    row.Selected = false;
                }
                else
                {
                    row.Selected = true;
                }
            }

            OnSelectedChanged(this);
            AnimateToast(column, visual);
        });

        /// <summary>
        /// Shows the visual for 1700 ms in total: 350 ms fading in, 1000 ms held, then 350 ms
        /// fading out, at a 16 ms frame rate. The visual is hidden at the end only if the column is
        /// no longer selected.
        /// </summary>
        public void AnimateToast(ActionGridScaleColumn column, VisualElement visual) => ExecuteMethod(nameof(AnimateToast), () =>
        {
            if (visual == null)
            {
                return;
            }

            // Cancels a toast that is still running under the same name, so repeated taps restart
            // the animation instead of stacking it.
            visual.AbortAnimation(nameof(AnimateToast));

            var rate = (uint)16;
            var fadeInLength = (uint)350;
            var stayLength = (uint)1000;
            var fadeOutLength = (uint)350;
            var length = fadeInLength + stayLength + fadeOutLength;

            var animation = new Animation();
            // The opacity setter and the completion callback reach the element only through a weak
            // reference, so the animation does not keep the visual alive.
            var visualReference = new WeakReference<VisualElement>(visual);

            Action<double> setOpacity = (target) =>
            {
                if (visualReference.TryGetTarget(out var element))
                {
                    element.Opacity = target;
                }
            };

            // Fade-in runs over the fraction 0 to 350/1700, about 0.206 of the timeline. Fade-out
            // starts at 1350/1700, about 0.794, and ends at 1.0. The gap between them holds full
            // opacity.
            animation.Add(0, (fadeInLength / (double)length), new Animation(setOpacity, 0.1, 1.0, Easing.Linear));
            animation.Add((fadeInLength + stayLength) / (double)length, 1.0, new Animation(setOpacity, 1.0, 0.0, Easing.Linear));


            // The visual starts at the fade-in's starting opacity so there is no flash before the
            // first frame.
            visual.Opacity = 0.1;
            visual.IsVisible = true;

            animation.Commit(visual, nameof(AnimateToast), rate, length, null, (val, complete) =>
            {
                ExecuteMethod("AnimationCallback", () =>
                {
                    if (complete && !column.Selected)
                    {
                        if (visualReference.TryGetTarget(out var element))
                        {
                            element.IsVisible = false;
                        }
                    }
                });

            }, null);
        });

        public void Initialize() => ExecuteMethod(nameof(Initialize), () =>
        {
            ActionColor = Helpers.ResourcesUtility.GetColorResource(
                "DefaultActionColor", Color.FromHex("#3589F9"));
        });
    }

    public class ActionGridScaleViewModel : ActionViewModel<ActionRouteInfo>
    {
        public ActionGridScaleViewModel(INavigation navigation, ActionRouteInfo route) : base(nameof(ActionGridScaleViewModel), navigation, route, "Grid Scale")
            => InitializeData();


        public string Text_Mission_GridScale_MustSelect => API.Localize(I18NToken.Mission_GridScale_MustSelect, "You must provide an answer for all items.");
        public string Text_Mission_GridScale_PleaseRankItems => API.Localize(I18NToken.Mission_GridScale_PleaseRateItems, "Please **rate** each of the following");


        /// <summary>
        /// True as soon as any row has a column chosen. Header, instruction and spacer rows never
        /// have one, so they do not count.
        /// </summary>
        public override bool HasStartedAnswering => Rows.Any(x => x.SelectedColumn.HasValue);


        /// <summary>
        /// Uses the route's color when a route exists, otherwise the resource color with a fixed
        /// fallback.
        /// </summary>
        public Color ActionColor => Route == null ? Helpers.ResourcesUtility.GetColorResource("DefaultActionColor", Color.FromHex("#3589F9")) : Route.ActionColor;


        private bool _inputValid;
        public bool InputValid
        {
            get => _inputValid;
            // Submittable is derived from InputValid and is re-announced on every set, even when
            // the value does not change.
            set
            {
                SetProperty(ref _inputValid, value);
                OnPropertyChanged(nameof(Submittable));
            }
        }
        public bool Submittable => InputValid;


        private List<ActionGridScaleRow> _rows;
        public List<ActionGridScaleRow> Rows
        {
            get => _rows;
            set => SetProperty(ref _rows, value);
        }

        /// <summary>
        /// Builds all rows from the mission's first action and stores the action for Submit. It
        /// then reports to analytics that the action has started.
        /// </summary>
        protected void InitializeData() => ExecuteMethod(nameof(InitializeData), () =>
        {
            var action = Route.Mission.first_action;

            List<ActionGridScaleRow> rows = new List<ActionGridScaleRow>();
            // Every row gets freshly created column objects from the same grid columns, so the
            // Selected state is kept separately per row.
            foreach (var row in action.grid.rows)
            {
                var item = new ActionGridScaleRow
                {
                    GridRow = row,
                    ActionColor = ActionColor,
                    FormattedText = TextProcessor.ParseMarkDown(16, $"**{row.answer_text}**"),
                    Columns = action.grid.columns.Select(x => new ActionGridScaleColumn
                    {
                        GridItem = x,
                        ActionColor = Color.FromHex("#2F80ED")
                    }).ToList(),
                    OnSelectedChanged = OnColumnSelectedChanged
                };

                // The left label comes from the first column, and the right label only when there
                // are at least two columns. With a single column, only LeftText is set.
                if (action.grid.columns.Count > 0)
                {
                    item.LeftText = TextProcessor.ParseMarkDown(10, action.grid.columns[0].ui_text);
                }

                if (action.grid.columns.Count > 1)
                {
                    item.RightText = TextProcessor.ParseMarkDown(10, action.grid.columns[action.grid.columns.Count - 1].ui_text);
                }

                rows.Add(item);
            }


            // Rows are either shuffled or ordered by the grid row's priority. This runs before the
            // extra rows are added, so those rows are never moved.
            if (action.grid.randomize)
            {
                API.Application.ShuffleFisherYates(rows);
            }
            else
            {
                rows = rows.OrderBy(x => x.GridRow.priority).ToList();
            }

            // The instruction is inserted at index 0 and the header after it, also at index 0. The
            // final order is header, instruction, answer rows, then spacer.
            rows.Insert(0, new ActionGridScaleRow
            {
                IsInstruction = true,
                InstructionText = TextProcessor.ParseMarkDown(16, Text_Mission_GridScale_PleaseRankItems)
            });

            rows.Insert(0, new ActionGridScaleRow
            {
                IsHeader = true,
                FormattedText = TextProcessor.ParseMarkDown(28, action.grid.question),
                ActionColor = ActionColor
            });

            rows.Add(new ActionGridScaleRow { IsSpacer = true });

            Action = action;
            Rows = rows;

            API.SegmentAnalytics.TrackActionStarted(Route.Mission, Action);
        });

        /// <summary>
        /// Fails on the first real row that has no column chosen. Rows without GridRow are skipped.
        /// With silent set to false, it also shows the must-select alert.
        /// </summary>
        protected bool IsInputValid(bool silent) => ExecuteFunction(nameof(IsInputValid), () =>
        {
            foreach (var row in Rows)
            {
                if (row.GridRow != null)
                {
                    if (!row.SelectedColumn.HasValue)
                    {
                        if (!silent)
                        {
                            API.Dialogs.Alert(Text_Mission_GridScale_MustSelect);
                        }

                        return false;
                    }
                }
            }

            return true;
        });

        /// <summary>
        /// Validation is silent here so that picking columns one at a time does not raise alerts;
        /// only Submit shows them.
        /// </summary>
        protected void OnColumnSelectedChanged(ActionGridScaleRow source) => ExecuteMethod(nameof(OnColumnSelectedChanged), () =>
        {
            InputValid = IsInputValid(true);
        });

        protected Command _submitCommand;
        public virtual Command SubmitCommand => _submitCommand ?? (_submitCommand = new Command(async (obj) => await Submit()));
        /// <summary>
        /// Re-validates loudly before sending. Because validation passed, every real row has
        /// SelectedColumn set, which makes reading .Value in the loop below valid.
        /// </summary>
        public virtual Task Submit() => ExecuteMethodAsync(nameof(Submit), async () =>
        {
            if (!IsInputValid(false))
            {
                return;
            }

            var answerPairs = new List<ActionResponseAnswerPair>();

            foreach (var row in Rows)
            {
                if (row.GridRow != null)
                {
                    answerPairs.Add(new ActionResponseAnswerPair
                    {
                        answer_id_column = row.SelectedColumn.Value,
                        answer_id_row = row.GridRow.answer_id
                    });
                }
            }

            var action = new ActionResponseInput
            {
                action_id = Action.action_id,
                answer_pairs = answerPairs.ToArray(),
                correlation_data = Action.correlation_data
            };

            await ProcessSubmit(action);
        });
    }
}
