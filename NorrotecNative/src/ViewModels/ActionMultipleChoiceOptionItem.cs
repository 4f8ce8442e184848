/*
 * Holds the state of one entry in a multiple-choice list, which is either a choosable option, a
 * header, a prompt or a spacer. Tapping goes through Toggle, which obeys single-select or
 * multi-select rules and ignores taps while the parent view model is submitting. A real change to
 * Selected refreshes the selection timestamp and the four check/radio visibility flags, then calls
 * OnSelectedChanged. Editing Value also calls OnSelectedChanged, so the owner hears about text
 * edits as well. Image enlargement is delegated to the OnEnlargeImage callback supplied by the
 * owner.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class ActionMultipleChoiceOptionItem : PropertyClass
    {
        public ActionMultipleChoiceOptionItem() => Initialize();

        public Action<ActionMultipleChoiceOptionItem> OnSelectedChanged { get; set; }
        /// <summary>
        /// Supplied by the owner; EnlargeCommand awaits whatever task it returns.
        /// </summary>
        public Func<ActionMultipleChoiceOptionItem, Task> OnEnlargeImage { get; set; }


        public ActionMultipleChoiceViewModel ParentMultipleChoiceViewModel { get; set; }


        protected Command _toggleCommand;
        public virtual Command ToggleCommand => _toggleCommand ?? (_toggleCommand = new Command(Toggle));
        /// <summary>
        /// In single-select mode, a tap can only select. Tapping an already-selected item does not
        /// clear it; it calls OnSelectedChanged again without changing state. In multi-select mode,
        /// each tap flips Selected.
        /// </summary>
        public virtual void Toggle() => CoreUtility.ExecuteMethod($"{nameof(ActionMultipleChoiceOptionItem)}.{nameof(Toggle)}", () =>
        {
            if (ParentMultipleChoiceViewModel != null && ParentMultipleChoiceViewModel.IsSubmitting)
            {
                return;
            }

            if (!IsMultiSelect)
            {
                if (!Selected)
                {
                    Selected = true;
                }
                else
                {
                    OnSelectedChanged?.Invoke(this);
                }
            }
            else
            {
                Selected = !Selected;
            }
        });

        /// <summary>
        /// Stamps the UTC time when the item becomes selected and clears it when deselected. The
        /// backing field is written directly, so no change notification is raised for
        /// SelectedStamp. Exactly one of the four visibility flags ends up true. For example,
        /// multi-select and selected shows only the selected checkbox. The flags reflect
        /// IsMultiSelect as it was at this call; setting IsMultiSelect later does not recompute
        /// them.
        /// </summary>
        public void ApplySelected() => CoreUtility.ExecuteMethod($"{nameof(ActionMultipleChoiceOptionItem)}.{nameof(ApplySelected)}", () =>
        {
            if (Selected)
            {
                _selectedStamp = DateTime.UtcNow;
            }
            else
            {
                _selectedStamp = null;
            }

            CheckSelectedVisible = IsMultiSelect && _selected;
            CheckDeselectedVisible = IsMultiSelect && !_selected;

            RadioSelectedVisible = !IsMultiSelect && _selected;
            RadioDeselectedVisible = !IsMultiSelect && !_selected;

        });

        private bool _selected;
        public bool Selected
        {
            get => _selected;
            set
            {
                // Runs only on a real change. The visuals are updated before the owner is
                // notified, so the owner sees consistent flags.
                if (SetProperty(ref _selected, value))
                {
                    ApplySelected();
                    OnSelectedChanged?.Invoke(this);
                }
            }
        }


        private Command _enlargeCommand;
        public Command EnlargeCommand => _enlargeCommand ?? (_enlargeCommand = new Command(async () => await Enlarge()));
        private Task Enlarge() => CoreUtility.ExecuteMethodAsync($"{nameof(ActionMultipleChoiceOptionItem)}.{nameof(Enlarge)}", async () => await OnEnlargeImage?.Invoke(this));


        /// <summary>
        /// True for both null and empty Value.
        /// </summary>
        public bool BlankValue => string.IsNullOrEmpty(Value);

        private bool _checkSelectedVisible;
        public bool CheckSelectedVisible
        {
            get => _checkSelectedVisible;
            set => SetProperty(ref _checkSelectedVisible, value);
        }

        private bool _checkDeselectedVisible;
        public bool CheckDeselectedVisible
        {
            get => _checkDeselectedVisible;
            set => SetProperty(ref _checkDeselectedVisible, value);
        }

        private bool _radioSelectedVisible;
        public bool RadioSelectedVisible
        {
            get => _radioSelectedVisible;
            set => SetProperty(ref _radioSelectedVisible, value);
        }

        private bool _radioDeselectedVisible;
        public bool RadioDeselectedVisible
        {
            get => _radioDeselectedVisible;
            set => SetProperty(ref _radioDeselectedVisible, value);
        }

        private bool _isHeader;
        public bool IsHeader
        {
            get => _isHeader;
            set => SetProperty(ref _isHeader, value);
        }

        private bool _isPrompt;
        public bool IsPrompt
        {
            get => _isPrompt;
            set => SetProperty(ref _isPrompt, value);
        }

        private bool _isSpacer;
        public bool IsSpacer
        {
            get => _isSpacer;
            set => SetProperty(ref _isSpacer, value);
        }

        private bool _isMultiSelect;
        public bool IsMultiSelect
        {
            get => _isMultiSelect;
            set => SetProperty(ref _isMultiSelect, value);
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

        private string _text;
        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        private FormattedString _formattedText;
        public FormattedString FormattedText
        {
            get => _formattedText;
            set => SetProperty(ref _formattedText, value);
        }

        private string _value;
        public string Value
        {
            get => _value;
            set
            {
                // Any real change to the entered value is reported through the same callback as
                // selection changes, along with the derived BlankValue.
                if (SetProperty(ref _value, value))
                {
                    OnPropertyChanged(nameof(BlankValue));
                    OnSelectedChanged?.Invoke(this);
                }
            }
        }

        private int _maxLength;
        public int MaxLength
        {
            get => _maxLength;
            set => SetProperty(ref _maxLength, value);
        }

        private int _minLength;
        public int MinLength
        {
            get => _minLength;
            set => SetProperty(ref _minLength, value);
        }

        private string _photoSource;
        public string PhotoSource
        {
            get => _photoSource;
            set => SetProperty(ref _photoSource, value);
        }

        private bool _isNone;
        public bool IsNone
        {
            get => _isNone;
            set => SetProperty(ref _isNone, value);
        }

        private ActionStructureMultipleChoiceOption _option;
        public ActionStructureMultipleChoiceOption Option
        {
            get => _option;
            set => SetProperty(ref _option, value);
        }

        public void Initialize() => CoreUtility.ExecuteMethod($"{nameof(ActionMultipleChoiceOptionItem)}.{nameof(Initialize)}", () =>
        {
            ActionColor = Helpers.ResourcesUtility.GetColorResource(
                "DefaultActionColor", Color.FromHex("#3589F9"));
        });
    }
}
