/*
 * Presents a drop-down picker with a label, a chevron, an error line and a hint line, and keeps
 * the inner picker in step with this view's bindable properties. Property changes are routed
 * through OnPropertyChanged, which copies list, display binding and selection onto
 * borderLessPicker. After most changes it calls ApplyVisualState, which picks one of six state
 * names from focus, error and hint. SetVisualState then sends that name to all four child
 * elements. Focus and blur events from the picker feed the same path and set WasTouched.
 */
using Norrotec.Native.Models.UI;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    public partial class DefaultDropdownEditor : BaseContentView
    {
        /// <summary>
        /// Backing field for OnFocusCommand; it stays null until the property is first read.
        /// </summary>
        Command _onFocusCommand;
        public DefaultDropdownEditor()
            : base(nameof(DefaultDropdownEditor))
        {
            // Must run before InitializeUI, because InitializeUI reads borderLessPicker, which the
            // XAML load creates.
            InitializeComponent();
            InitializeUI();
        }



        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public string PlaceholderText
        {
            get => (string)GetValue(PlaceholderTextProperty);
            set => SetValue(PlaceholderTextProperty, value);
        }

        public bool IsItemSelected
        {
            get => (bool)GetValue(IsItemSelectedProperty);
            set => SetValue(IsItemSelectedProperty, value);
        }

        public IList ItemSource
        {
            get => (IList)GetValue(ItemSourceProperty);
            set => SetValue(ItemSourceProperty, value);
        }

        public BindingBase ItemDisplayBinding
        {
            get => (BindingBase)GetValue(ItemDisplayBindingProperty);
            set => SetValue(ItemDisplayBindingProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public bool IsErrorVisible
        {
            get => (bool)GetValue(IsErrorVisibleProperty);
            set => SetValue(IsErrorVisibleProperty, value);
        }

        public string CustomErrorText
        {
            get => (string)GetValue(CustomErrorTextProperty);
            set => SetValue(CustomErrorTextProperty, value);
        }

        public string HintText
        {
            get => (string)GetValue(HintTextProperty);
            set => SetValue(HintTextProperty, value);
        }

        public bool WasTouched
        {
            get => (bool)GetValue(WasTouchedProperty);
            set => SetValue(WasTouchedProperty, value);
        }


        /// <summary>
        /// Builds the command on first read and returns that same instance on every later read.
        /// </summary>
        public Command OnFocusCommand => _onFocusCommand ?? (_onFocusCommand = new Command(OnFocus));


        /// <summary>
        /// Focus comes first because ApplyVisualState reads borderLessPicker.IsFocused to choose
        /// the focused or unfocused branch.
        /// </summary>
        public void OnFocus()
        {
            ExecuteMethod(nameof(OnFocus), () =>
            {
                borderLessPicker.Focus();
                ApplyVisualState();
            });
        }

        public void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                borderLessPicker.ItemDisplayBinding = ItemDisplayBinding;
            });
        }

        /// <summary>
        /// Marks the editor as touched on its first blur; nothing in this class sets WasTouched
        /// back to false.
        /// </summary>
        protected void OnDropDownUnfocused(object sender, FocusEventArgs eventArgs)
        {
            ExecuteMethod(nameof(OnDropDownUnfocused), () =>
            {
                WasTouched = true;
                ApplyVisualState();
            });
        }

        protected void OnDropDownFocused(object sender, FocusEventArgs eventArgs)
        {
            ExecuteMethod(nameof(OnDropDownFocused), () =>
            {
                OnFocus();
            });

        }
        /// <summary>
        /// Chooses the state by precedence: focus decides the branch and chevron colour, then error
        /// beats hint, and hint beats the plain state. For example, focused with IsErrorVisible
        /// false and HintText "Optional" gives "FocusedHasHint" with the purple-blue chevron. An
        /// empty or null HintText counts as no hint.
        /// </summary>
        public void ApplyVisualState()
        {
            ExecuteMethod(nameof(ApplyVisualState), () =>
            {
                if (borderLessPicker.IsFocused)
                {
                    cheveron.ChevronKind = ChevronKind.down_purple_blue;
                    if (IsErrorVisible)
                    {
                        SetVisualState("FocusedHasError");
                        return;
                    }
                    if (!string.IsNullOrEmpty(HintText))
                    {
                        SetVisualState("FocusedHasHint");
                        return;
                    }
                    SetVisualState("Focused");
                    return;
                }
                //grey default
                cheveron.ChevronKind = ChevronKind.down_dark_grey;
                if (IsErrorVisible)
                {
                    SetVisualState("UnfocusedHasError");
                    return;
                }
                if (!string.IsNullOrEmpty(HintText))
                {
                    SetVisualState("UnfocusedHasHint");
                    return;
                }
                SetVisualState("Unfocused");

            });
        }

        /// <summary>
        /// Sends the same state name to the label, bar, error label and hint label, so all four
        /// switch together. Under Xamarin.Forms, an element without a state of that name keeps its
        /// current look.
        /// </summary>
        protected void SetVisualState(string visualState)
        {
            ExecuteMethod(nameof(SetVisualState), () =>
            {
                VisualStateManager.GoToState(editorLabel, visualState);
                VisualStateManager.GoToState(editorBar, visualState);
                VisualStateManager.GoToState(errorLabel, visualState);
                VisualStateManager.GoToState(hintLabel, visualState);
            });
        }

        /// <summary>
        /// The base call comes first so the change is still raised for bindings. Each branch
        /// returns, so only one property is handled per call. PlaceholderText, WasTouched and
        /// IsItemSelected changes only reach the base.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
                if (propertyName == LabelTextProperty.PropertyName)
                {
                    ApplyVisualState();
                    return;
                }

                if (propertyName == ItemSourceProperty.PropertyName)
                {
                    // Swaps in the new list first, then looks for the current SelectedItem in it,
                    // so a selection made before the list arrives is kept. If the item is not in
                    // the new list, FirstOrDefault gives null.
                    borderLessPicker.ItemsSource = ItemSource;
                    if (SelectedItem != null && ItemSource != null)
                    {
                        borderLessPicker.SelectedItem = ItemSource.GetList().FirstOrDefault(x => x == SelectedItem);
                    }
                    return;
                }
                
                if (propertyName == ItemDisplayBindingProperty.PropertyName)
                {
                    borderLessPicker.ItemDisplayBinding = ItemDisplayBinding;
                    return;
                }
                if (propertyName == SelectedItemProperty.PropertyName)
                {
                    if (ItemSource != null && SelectedItem != null)
                    {
                        borderLessPicker.SelectedItem = ItemSource.GetList().FirstOrDefault(x => x == SelectedItem);
                        // IndexOf returns -1 when the item is absent, which leaves the picker with
                        // no selected index.
                        borderLessPicker.SelectedIndex = ItemSource.IndexOf(SelectedItem);
                    }

                    // Set on every SelectedItem change, even while ItemSource is null, so the flag
                    // follows the bound value rather than the picker.
                    IsItemSelected = SelectedItem == null ? false : true;

                    ApplyVisualState();
                    return;
                }

                if (propertyName == CustomErrorTextProperty.PropertyName)
                {
                    // Copies the text before restyling so the error label shows the new message
                    // when its state changes.
                    errorLabel.Text = CustomErrorText;
                    ApplyVisualState();
                    return;
                }

                if (propertyName == IsErrorVisibleProperty.PropertyName)
                {
                    ApplyVisualState();
                    return;
                }

                if (propertyName == HintTextProperty.PropertyName)
                {
                    // The hint text is set before ApplyVisualState, because a non-empty HintText
                    // is what selects the hint states.
                    hintLabel.Text = HintText;
                    ApplyVisualState();
                    return;
                }
            });
        }
    }
}
