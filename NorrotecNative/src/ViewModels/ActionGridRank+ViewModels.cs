/*
 * Drives a ranking question: each grid row is an item to rank, and each grid column is a rank
 * value whose column priority (0, 1, 2…) sets its place. InitializeData builds one list of display
 * items: header, instruction, rows, spacer and an optional divider. Each item gets a sort key from
 * GetPriority. Tapping a row opens a selector (ShowValueSelector). Picking a value (SelectValue)
 * moves that value from any other row, frees the row's old value, re-places the divider and
 * re-sorts the list, so ranked rows float up in rank order. Submit checks that every row has a
 * rank and sends row/column answer-id pairs to ProcessSubmit.
 */
using System;
using System.Collections.Generic;
using Norrotec.Native.Core;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Norrotec.Native.Views;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.SDK.Models.Requests;
using Norrotec.Native.Helpers;

namespace Norrotec.Native.ViewModels
{
   /// <summary>
   /// One entry in the rank list. The flags mark it as header, instruction, spacer or divider. Only
   /// rows to be ranked have GridRow set, and validation and submission use that to tell them
   /// apart.
   /// </summary>
   public class ActionGridRankItem : BaseClass
   {
      public ActionGridRankItem()
         : base("ActionGridRankItem")
      {
         Initialize();
      }

      private bool _isHeader;
      public bool IsHeader
      {
         get
         {
            return _isHeader;
         }
         set
         {
            SetProperty(ref _isHeader, value);
         }
      }

      private bool _isSpacer;
      public bool IsSpacer
      {
         get
         {
            return _isSpacer;
         }
         set
         {
            SetProperty(ref _isSpacer, value);
         }
      }

      private bool _isInstruction;
      public bool IsInstruction
      {
         get
         {
            return _isInstruction;
         }
         set
         {
            SetProperty(ref _isInstruction, value);
         }
      }

      private bool _isDivider;
      public bool IsDivider
      {
         get
         {
            return _isDivider;
         }
         set
         {
            SetProperty(ref _isDivider, value);
         }
      }

      /// <summary>
      /// Sort key used while the item has no rank. Ranked items sort by SelectedRankPosition
      /// instead (see GetPriority).
      /// </summary>
      private int _defaultPriority;
      public int DefaultPriority
      {
         get
         {
            return _defaultPriority;
         }
         set
         {
            SetProperty(ref _defaultPriority, value);
         }
      }

      private FormattedString _instructionText;
      public FormattedString InstructionText
      {
         get
         {
            return _instructionText;
         }
         set
         {
            SetProperty(ref _instructionText, value);
         }
      }

      private FormattedString _formattedText;
      public FormattedString FormattedText
      {
         get
         {
            return _formattedText;
         }
         set
         {
            SetProperty(ref _formattedText, value);
         }
      }

      private string _valuePointTopText;
      public string ValuePointTopText
      {
         get
         {
            return _valuePointTopText;
         }
         set
         {
            SetProperty(ref _valuePointTopText, value);
         }
      }

      private string _valuePointBotomText;
      public string ValuePointBottomText
      {
         get
         {
            return _valuePointBotomText;
         }
         set
         {
            SetProperty(ref _valuePointBotomText, value);
         }
      }

      private string _text;
      public string Text
      {
         get
         {
            return _text;
         }
         set
         {
            SetProperty(ref _text, value);
         }
      }

      /// <summary>
      /// Not set in this class or by the view model below.
      /// </summary>
      private DateTime? _selectedStamp;
      public DateTime? SelectedStamp
      {
         get
         {
            return _selectedStamp;
         }
         set
         {
            SetProperty(ref _selectedStamp, value);
         }
      }

      private Color _actionColor;
      public Color ActionColor
      {
         get
         {
            return _actionColor;
         }
         set
         {
            SetProperty(ref _actionColor, value);
         }
      }

      private ActionStructureGridItem _gridRow;
      public ActionStructureGridItem GridRow
      {
         get
         {
            return _gridRow;
         }
         set
         {
            SetProperty(ref _gridRow, value);
         }
      }

      /// <summary>
      /// Holds the answer_id of the chosen column, or null when unranked.
      /// </summary>
      private Guid? _selectedRank;
      public Guid? SelectedRank
      {
         get
         {
            return _selectedRank;
         }
         set
         {
            // ApplySelection runs only when the value actually changes, so reassigning the same
            // rank does not rebuild the text.
            if (SetProperty(ref _selectedRank, value))
            {
               ApplySelection();
            }
         }
      }

      private string _selectedRankText;
      public string SelectedRankText
      {
         get
         {
            return _selectedRankText;
         }
         set
         {
            SetProperty(ref _selectedRankText, value);
         }
      }

      /// <summary>
      /// The chosen column's priority, or -1 when unranked. For the divider, it is one past the
      /// highest chosen position.
      /// </summary>
      private int _selectedRankPosition;
      public int SelectedRankPosition
      {
         get
         {
            return _selectedRankPosition;
         }
         set
         {
            SetProperty(ref _selectedRankPosition, value);
         }
      }

      public bool HasSelection
      {
         get
         {
            return SelectedRank.HasValue;
         }
      }

      /// <summary>
      /// Ranked rows and the divider return SelectedRankPosition; everything else returns
      /// DefaultPriority. With InitializeData's numbers, the header returns -2002 and the
      /// instruction -2001. Ranked rows return 0…n-1, then the divider. Unranked rows return 2000
      /// and up, and the spacer int.MaxValue.
      /// </summary>
      public int GetPriority()
      {
         return ExecuteFunction(() =>
         {
            if (SelectedRank.HasValue || IsDivider)
            {
               return SelectedRankPosition;
            }
            return DefaultPriority;
         });
      }

      public void ApplySelection()
      {
         ExecuteMethod(() =>
         {
            // HasSelection is computed from SelectedRank, so its change is raised by hand.
            OnPropertyChanged("HasSelection");
            if (HasSelection)
            {
               // A ranked row's text is wrapped in markdown bold. Clearing the rank rebuilds it
               // plain. GridRow must be set, which holds only for real rows.
               FormattedText = TextProcessor.ParseMarkDown(16, $"**{GridRow.answer_text}**");
            }
            else
            {
               FormattedText = TextProcessor.ParseMarkDown(16, $"{GridRow.answer_text}");
            }
         });
      }

      public void Initialize()
      {
         ExecuteMethod(() =>
         {
            ActionColor = ResourcesUtility.GetColorResource("DefaultActionColor", Color.FromHex("#3589F9"));
         });
      }
   }

   /// <summary>
   /// One choosable rank value (a grid column) in the selector. IsBlank entries have no GridItem
   /// and only pad the second row.
   /// </summary>
   public class ActionGridRankValue : PropertyClass
   {
      public ActionGridRankValue()
         : base()
      {
      }

      /// <summary>
      /// Column whose answer_id is stored as the rank and whose priority becomes the row's sort
      /// position.
      /// </summary>
      public ActionStructureGridItem GridItem
      {
         get;
         set;
      }

      private string _text;
      public string Text
      {
         get
         {
            return _text;
         }
         set
         {
            SetProperty(ref _text, value);
         }
      }

      private bool _selected;
      public bool Selected
      {
         get
         {
            return _selected;
         }
         set
         {
            SetProperty(ref _selected, value);
         }
      }

      private bool _isBlank;
      public bool IsBlank
      {
         get
         {
            return _isBlank;
         }
         set
         {
            SetProperty(ref _isBlank, value);
         }
      }
   }

   /// <summary>
   /// Rank values are shown in one row, or in two rows when there are more than seven.
   /// </summary>
   public class ActionGridRankViewModel : ActionViewModel<ActionRouteInfo>
   {
      private bool _hasShadow;
      private bool _inputValid;
      private ActionGridRankItem _currentItem;
      private ActionGridRankItem _divider;
      private bool _showSelector;
      private List<ActionGridRankItem> _items;
      private List<ActionGridRankValue> _values;
      private List<ActionGridRankValue> _valuesRow1;
      private List<ActionGridRankValue> _valuesRow2;
      private bool _showValuesRow2;
      public ActionGridRankViewModel(INavigation navigation, ActionRouteInfo route) : base("ActionGridRankViewModel", navigation, route, "Grid Rank")
      {
         InitializeData();
      }

      #region I18N text getters

      public string Text_Mission_GridRank_MustSelect
      {
         get
         {
            return API.Localize(I18NToken.Mission_GridRank_MustSelect,
                      "You must provide an answer for all items.");
         }
      }

      public string Text_Mission_GridRank_PleaseRankItems
      {
         get
         {
            return API.Localize(I18NToken.Mission_GridRank_PleaseRankItems,
                      "Please **rank** each of the following");
         }
      }

      public string Text_Mission_GridRank_LeftToRank
      {
         get
         {
            return API.Localize(I18NToken.Mission_GridRank_LeftToRank,
                      "LEFT TO RANK");
         }
      }
      #endregion

      #region Properties
      public override bool HasStartedAnswering
      {
         get
         {
            // True once any item holds a rank. Header, spacer and divider never do, so this means
            // a real row was ranked.
            return Items.Any(x => x.SelectedRank.HasValue);
         }
      }

      public Color ActionColor
      {
         get
         {
            if (Route == null)
            {
               return ResourcesUtility.GetColorResource("DefaultActionColor", Color.FromHex("#3589F9"));
            }
            else
            {
               return Route.ActionColor;
            }
         }
      }     

      public bool HasShadow
      {
         get
         {
            return _hasShadow;
         }
         set
         {
            SetProperty(ref _hasShadow, value);
         }
      }

      public bool InputValid
      {
         get
         {
            return _inputValid;
         }
         set
         {
            SetProperty(ref _inputValid, value);
            // Submittable is derived from InputValid, so its change is raised here as well.
            OnPropertyChanged("Submittable");
         }
      }

      /// <summary>
      /// Convenience property with the same value as InputValid. This is useful for situations
      /// where you need to operate on this value indirectly, like with commands, etc.
      /// </summary>
      public bool Submittable
      {
         get
         {
            return InputValid;
         }
      }

      public ActionGridRankItem CurrentItem
      {
         get
         {
            return _currentItem;
         }
         set
         {
            SetProperty(ref _currentItem, value);
         }
      }

      public ActionGridRankItem Divider
      {
         get
         {
            return _divider;
         }
         set
         {
            SetProperty(ref _divider, value);
         }
      }

      public bool ShowSelector
      {
         get
         {
            return _showSelector;
         }
         set
         {
            SetProperty(ref _showSelector, value);
         }
      }

      public List<ActionGridRankItem> Items
      {
         get
         {
            return _items;
         }
         set
         {
            SetProperty(ref _items, value);
         }
      }

      public List<ActionGridRankValue> Values
      {
         get
         {
            return _values;
         }
         set
         {
            SetProperty(ref _values, value);
         }
      }

      public List<ActionGridRankValue> ValuesRow1
      {
         get
         {
            return _valuesRow1;
         }
         set
         {
            SetProperty(ref _valuesRow1, value);
         }
      }

      public List<ActionGridRankValue> ValuesRow2
      {
         get
         {
            return _valuesRow2;
         }
         set
         {
            SetProperty(ref _valuesRow2, value);
         }
      }

      public bool ShowValuesRow2
      {
         get
         {
            return _showValuesRow2;
         }
         set
         {
            SetProperty(ref _showValuesRow2, value);
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Initialize grid data structures for presentation in the list
      /// </summary>
      protected void InitializeData()
      {
         ExecuteMethod(() =>
         {
            // Prepare the action structure
            ActionSlim action = Route.Mission.first_action;

            // Start with nice count by 1's
            for (int i = 0; i < action.grid.columns.Count; i++)
            {
               // Column priorities are overwritten with their list index, so the first column is
               // rank position 0. The header's "1 •" and "n •" labels rely on this order.
               action.grid.columns[i].priority = i;
            }

            // Unranked rows get DefaultPriority 2000, 2001… and the instruction and header get
            // -2001 and -2002. Any rank position 0…n-1 therefore sorts after the top items and
            // before every unranked row.
            int defaultPriority = -2000;
            int startRowPriority = -defaultPriority;

            Values = action.grid.columns.Select(x => new ActionGridRankValue
            {
               GridItem = x,
               Selected = false,
               Text = x.answer_text
            }).ToList();

            // Up to seven values fit on one line. More are split into the first five and the rest.
            if (Values.Count <= 7)
            {
               ShowValuesRow2 = false;
               ValuesRow1 = Values.ToList();
               ValuesRow2 = new List<ActionGridRankValue>();
            }
            else
            {
               ShowValuesRow2 = true;
               var row1 = new List<ActionGridRankValue>();
               var row2 = new List<ActionGridRankValue>();
               for(int i = 0; i < Values.Count; i++)
               {
                  if (i <= 4)
                  {
                     row1.Add(Values[i]);
                  }
                  else
                  {
                     row2.Add(Values[i]);
                  }
               }

               // Pads the second row toward five entries with blank cells, split evenly at both
               // ends. With 8 values, row 2 has 3, so 2 blanks give 1+3+1. With 9, row 2 has 4;
               // the odd difference of 1 drops to 0. With 11 or more, the difference is negative
               // and nothing is added.
               var blanksRequired = row1.Count - row2.Count;
               if (blanksRequired % 2 != 0)
               {
                  blanksRequired--;
               }

               for (int i = 0; i < blanksRequired; i++)
               {
                  row2.Insert(0, new ActionGridRankValue { IsBlank = true });
                  // The extra increment counts each pass as two blanks, one inserted at the front
                  // and one appended.
                  i++;
                  row2.Add(new ActionGridRankValue { IsBlank = true });
               }

               ValuesRow1 = row1;
               ValuesRow2 = row2;
            }

            // Create ActionGridRankItems from the action.grid.rows set. The
            // rows represent the items to be ranked.
            List<ActionGridRankItem> rows = new List<ActionGridRankItem>();
            foreach (ActionStructureGridItem gridRow in action.grid.rows)
            {
               // SelectedRankPosition starts at -1 to mean unranked, matching what SelectValue
               // resets it to.
               ActionGridRankItem rankItem = new ActionGridRankItem
               {
                  GridRow = gridRow,
                  SelectedRankPosition = -1,
                  ActionColor = ActionColor,
                  Text = gridRow.answer_text,
                  FormattedText = TextProcessor.ParseMarkDown(16, $"{gridRow.answer_text}")
               };
               rows.Add(rankItem);
            }

            // Rows are either shuffled or ordered by their own priority. The default priorities
            // given next freeze that order, so unranked rows keep it after every re-sort.
            if (action.grid.randomize)
            {
               API.Application.ShuffleFisherYates<ActionGridRankItem>(rows);
            }
            else
            {
               rows = rows.OrderBy(x => x.GridRow.priority).ToList();
            }

            foreach(ActionGridRankItem row in rows)
            {
               row.DefaultPriority = startRowPriority;
               startRowPriority = startRowPriority + 1;
            }

            // Insert the help instruction at the top of list
            defaultPriority = defaultPriority - 1;
            rows.Insert(0, new ActionGridRankItem
            {
               IsInstruction = true,
               DefaultPriority = defaultPriority,
               InstructionText = TextProcessor.ParseMarkDown(16, Text_Mission_GridRank_PleaseRankItems)
            });

            // Insert the header at the top of list
            defaultPriority = defaultPriority - 1;
            // The header takes the lowest priority so it stays first. Its end labels use the first
            // and last columns, and the grid needs at least one column.
            rows.Insert(0, new ActionGridRankItem
            {
               IsHeader = true,
               DefaultPriority = defaultPriority,               
               FormattedText = TextProcessor.ParseMarkDown(28, action.grid.question),  // Grid questions can have markdown
               ValuePointTopText = $"1 • {action.grid.columns[0].ui_text}".ToUpper(),
               ValuePointBottomText = $"{action.grid.columns.Count.ToString()} • {action.grid.columns[action.grid.columns.Count - 1].ui_text}".ToUpper(),
               ActionColor = ActionColor
            });

            // Add a spacer value to the end of list
            rows.Add(new ActionGridRankItem
            {
               IsSpacer = true,
               DefaultPriority = int.MaxValue
            });

            // Create the divider
            Divider = new ActionGridRankItem
            {
               IsDivider = true,
               Text = Text_Mission_GridRank_LeftToRank
            };

            Action = action;
            Items = rows;
            API.SegmentAnalytics.TrackActionStarted(Route.Mission, Action);
         });
      }

      /// <summary>
      /// Checks only items with a GridRow, so layout items never fail it. With silent false, the
      /// first unranked row raises an alert before returning false.
      /// </summary>
      protected bool IsInputValid(bool silent)
      {
         return ExecuteFunction(() =>
         {
            foreach (var item in Items)
            {
               if (item.GridRow != null)
               {
                  if (!item.SelectedRank.HasValue)
                  {
                     if (!silent)
                     {
                        API.Dialogs.Alert(Text_Mission_GridRank_MustSelect);
                     }
                     return false;
                  }
               }
            }
            return true;
         });
      }

      protected Command _submitCommand;
      public virtual Command SubmitCommand
      {
         get
         {
            return _submitCommand ?? (_submitCommand = new Command(async (obj) =>
            {
               await Submit();
            }));
         }
      }
      public virtual async Task Submit()
      {
         await ExecuteMethodAsync(async () =>
         {
            // Validation shows the alert and stops submission if any row is unranked. That also
            // ensures the Guid cast below never meets a null.
            if (!IsInputValid(false))
            {
               return;
            }

            // Create answer pairs from the items rank values
            List<ActionResponseAnswerPair> answerPairs = new List<ActionResponseAnswerPair>();
            foreach(ActionGridRankItem item in Items)
            {
               if (item.GridRow != null)
               {
                  answerPairs.Add(new ActionResponseAnswerPair
                  {
                     answer_id_column = (Guid)item.SelectedRank,  // column ID represents the rank itself
                     answer_id_row = item.GridRow.answer_id       // row ID represents the ranked item
                  });
               }
            }

            // Prepare generic action response input.
            ActionResponseInput responseInput = new ActionResponseInput
            {
               action_id = this.Action.action_id,
               answer_pairs = answerPairs.ToArray(),
               correlation_data = this.Action.correlation_data
            };

            await ProcessSubmit(responseInput);
         });
      }

      protected Command<ActionGridRankItem> _showValueSelectorCommand;
      public virtual Command<ActionGridRankItem> ShowValueSelectorCommand
      {
         get
         {
            return _showValueSelectorCommand ?? (_showValueSelectorCommand = new Command<ActionGridRankItem>(ShowValueSelector));
         }
      }
      /// <summary>
      /// Stores the tapped row as CurrentItem. SelectValue and CancelValue act on it and clear it
      /// when the selector closes.
      /// </summary>
      public virtual void ShowValueSelector(ActionGridRankItem item)
      {
         ExecuteMethod(() =>
         {
            CurrentItem = item;
            ShowSelector = true;
         });
      }

      protected Command _cancelValueCommand;
      public virtual Command CancelValueCommand
      {
         get
         {
            return _cancelValueCommand ?? (_cancelValueCommand = new Command(CancelValue));
         }
      }
      public virtual void CancelValue()
      {
         ExecuteMethod(() =>
         {
            ShowSelector = false;
            CurrentItem = null;
            // Validity is recomputed without an alert, so closing the selector can still enable or
            // disable submitting.
            InputValid = IsInputValid(true);
         });
      }

      protected Command<ActionGridRankValue> _selectValueCommand;
      public virtual Command<ActionGridRankValue> SelectValueCommand
      {
         get
         {
            return _selectValueCommand ?? (_selectValueCommand = new Command<ActionGridRankValue>(SelectValue));
         }
      }
      public virtual void SelectValue(ActionGridRankValue value)
      {
         ExecuteMethod(() =>
         {
            // Ignores taps with no open row and taps on blank padding. A null value means "clear
            // this row's rank".
            if (CurrentItem == null || (value != null && value.IsBlank))
            {
               return;
            }

            // Works on a copy so the new ordered list assigned to Items at the end is a different
            // instance and raises a change.
            List<ActionGridRankItem> items = Items.ToList();

            // De-select the item that had this value. Each item can only have one value.
            if (value != null)
            {
               // A value can belong to only one row. If another row holds it, that row loses its
               // rank and returns to its default place on the next sort.
               if (value.Selected)
               {
                  foreach(ActionGridRankItem item in items)
                  {
                     if(item.SelectedRank == value.GridItem.answer_id)
                     {
                        item.SelectedRank = null;
                        item.SelectedRankText = string.Empty;
                        item.SelectedRankPosition = -1;
                        break;
                     }
                  }
               }

               // De-select the value that has this item
               if (CurrentItem.SelectedRank.HasValue)
               {
                  // Frees the value this row held before, so it shows as available again.
                  foreach(ActionGridRankValue rankValue in Values)
                  {
                     if(rankValue.GridItem.answer_id == CurrentItem.SelectedRank.Value)
                     {
                        rankValue.Selected = false;
                        break;
                     }
                  }
               }

               // Select the item and the value
               CurrentItem.SelectedRank = value.GridItem.answer_id;
               CurrentItem.SelectedRankText = value.Text;
               CurrentItem.SelectedRankPosition = value.GridItem.priority;
               // Marks the tapped value as selected once it is found in Values.
               foreach (ActionGridRankValue rankValue in Values)
               {
                  if (rankValue.GridItem.answer_id == value.GridItem.answer_id)
                  {
                     value.Selected = true;
                     break;
                  }
               }
            }
            else
            {
               // Clear selections
               CurrentItem.SelectedRank = null;
               CurrentItem.SelectedRankText = string.Empty;
               CurrentItem.SelectedRankPosition = -1;
            }

            ShowSelector = false;
            CurrentItem = null;
            // The divider position is updated before sorting so it lands right after the highest
            // ranked row.
            items = ApplyDivider(items);
            // For example, ranking the second column on one row gives it key 1. It moves above all
            // rows keyed 2000 and up, and the divider gets 2 and follows it.
            Items = items.OrderBy(x => x.GetPriority()).ToList();
            InputValid = IsInputValid(true);
         });
      }

      /// <summary>
      /// Apply priority sort to the rank items and adjust the divider priority so it's below the last ranked item
      /// </summary>

      public List<ActionGridRankItem> ApplyDivider(List<ActionGridRankItem> rankItems)
      {
         return ExecuteFunction(() =>
         {
            // When every row is ranked, there is nothing left to rank, so the divider is removed.
            if (IsInputValid(true))
            {
               // Remove the divider
               rankItems.Remove(Divider);
               return rankItems;
            }
            // Only real rows can hold a rank, so this selects just the ranked rows. The divider
            // itself never has a rank.
            List<ActionGridRankItem> selectedItems = rankItems.Where(x => x.HasSelection).ToList();
            if (selectedItems.Count() > 0)
            {
               Divider.SelectedRankPosition = -1;
               // Finds the highest chosen position. For example, ranks at 0 and 3 give a divider
               // position of 4, so it sorts after both and before the unranked rows.
               int startPriority = selectedItems[0].SelectedRankPosition;
               foreach (ActionGridRankItem selectedItem in selectedItems)
               {
                  if (selectedItem.SelectedRankPosition > startPriority)
                  {
                     startPriority = selectedItem.SelectedRankPosition;
                  }
               }
               Divider.SelectedRankPosition = startPriority + 1;

               // Add the divider
               if (!rankItems.Contains(Divider))
               {
                  rankItems.Add(Divider);
               }
            }
            else
            {
               // Remove the divider
               rankItems.Remove(Divider);
            }
            return rankItems;
         });
      }

      #endregion
   }
}
