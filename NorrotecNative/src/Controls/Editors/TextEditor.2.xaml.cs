/*
 * Builds a labelled text-entry control in code. It has a caption row, a shaded entry row with an
 * optional country-code prefix, a thin bar, and one shared row for either a hint or an error
 * message. The constructor first creates every child view with its styles and bindings, then adds
 * extra colour setters, the entry effect and the return-key bindings, and finally makes the
 * control its own binding context. Visual states come from a six-state group on each styled view
 * and are switched by SelfFocusEntry and by the HasError callback. Text changes pass through
 * EntryTextPropertyChanged, which hands the text to the binding context's model, prefixed with the
 * country code for phone numbers, and raises DidUpdated with the model's result.
 */
using System;
using System.Windows.Input;
using Norrotec.Native.Effects;
using Norrotec.Native.Elements;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    /// <summary>
    /// Editor displaying a header and entry of text
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextEditor : BaseContentView, IComposeEntries
    {
        /// <summary>
        /// Raised from EntryTextPropertyChanged with whatever the model's UpdateEntry returns; it
        /// is not raised when the new text is null or the binding context is null.
        /// </summary>
        public event Action<TextEditorModel> DidUpdated;
        public event Action<TextEditorModel> DidChange;
        public event Action<TextEditorModel> DidFocus;

        public static readonly BindableProperty TextContentProperty = BindableProperty.Create(nameof(TextContent), typeof(string), typeof(TextEditor), default(string));
        public static readonly BindableProperty ChangeNextEntryProperty = BindableProperty.Create(nameof(ChangeNextEntry), typeof(IComposeEntries), typeof(TextEditor), default(IComposeEntries));
        /// <summary>
        /// Registered under the name "_Keyboard" to match the property below, so bindings must use
        /// that exact path.
        /// </summary>
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(_Keyboard), typeof(Keyboard), typeof(TextEditor), default(Keyboard));
        /// <summary>
        /// Hint and placeholder share the same SDK constant as their default, so both show that
        /// text until they are set.
        /// </summary>
        public static readonly BindableProperty HintTextProperty = BindableProperty.Create(nameof(HintText), typeof(string), typeof(TextEditor), SdkConstants.SdkConstants.DefaultTextEditor);
        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(TextEditor), default(bool));
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(TextEditor), default(string));
        public static readonly BindableProperty PhoneCountryCodeProperty = BindableProperty.Create(nameof(PhoneCountryCode), typeof(string), typeof(TextEditor), default(string));
        public static readonly BindableProperty FocusCommandProperty = BindableProperty.Create(nameof(FocusEntryCommand), typeof(ICommand), typeof(TextEditor), default(ICommand));
        /// <summary>
        /// Every change runs EntryTextPropertyChanged, including changes pushed back from the
        /// entry's default two-way Text binding as the user types.
        /// </summary>
        public static readonly BindableProperty EntryTextProperty = BindableProperty.Create(nameof(EntryText), typeof(string), typeof(TextEditor), default(string),
            propertyChanged: EntryTextPropertyChanged);
        /// <summary>
        /// Toggling this starts or ends a timed analytics event in OnIsPhoneNumberPropertyChanged;
        /// the country-code label's visibility is also bound to it.
        /// </summary>
        public static readonly BindableProperty IsPhoneNumberProperty = BindableProperty.Create(nameof(IsPhoneNumber), typeof(bool), typeof(TextEditor), default(bool),
            propertyChanged: OnIsPhoneNumberPropertyChanged);
        /// <summary>
        /// Each change reapplies the view states through ChangeEditorViewStates, passing the
        /// current IsIndicatorVisible value.
        /// </summary>
        public static readonly BindableProperty HasErrorProperty = BindableProperty.Create(nameof(HasError), typeof(bool), typeof(TextEditor), default(bool),
            propertyChanged: OnHasErrorPropertyChanged);
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(TextEditor), default(string));
        public static readonly BindableProperty HasCursorColorProperty = BindableProperty.Create(nameof(HasCursorColor), typeof(bool), typeof(TextEditor), default(bool));
        public static readonly BindableProperty ReturnTypeProperty = BindableProperty.Create(nameof(ReturnType), typeof(ReturnType), typeof(TextEditor), ReturnType.Default);
        public static readonly BindableProperty ReturnCommandProperty = BindableProperty.Create(nameof(ReturnCommand), typeof(ICommand), typeof(TextEditor));
        /// <summary>
        /// Two-way by default; the entry writes its own focus state into it through a
        /// one-way-to-source binding, and SelfFocusEntry resets it to false.
        /// </summary>
        public static readonly BindableProperty IsEntryFocusedProperty = BindableProperty.Create(nameof(IsEntryFocused), typeof(bool), typeof(TextEditor), default(bool), BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create(nameof(PlaceholderText), typeof(string), typeof(TextEditor), SdkConstants.SdkConstants.DefaultTextEditor);
        /// <summary>
        /// Read when SelfFocusEntry or the HasError callback chooses which set of view states to
        /// apply.
        /// </summary>
        public static readonly BindableProperty IsIndicatorVisibleProperty = BindableProperty.Create(nameof(IsIndicatorVisible), typeof(bool), typeof(TextEditor), default(bool));
        /// <summary>
        /// Read only in SelfFocusEntry, which copies its inverse into the entry's IsEnabled;
        /// changing it alone does not update the entry.
        /// </summary>
        public static readonly BindableProperty DisableEditingProperty = BindableProperty.Create(nameof(DisableEditing), typeof(bool), typeof(TextEditor), default(bool));

        /// <summary>
        /// Order matters: CreateEditorStates pairs the value at each index of its values array with
        /// the name at that index, so every caller lists six values in exactly this order.
        /// </summary>
        private static readonly string[] EditorStateNames =
        {
            "Unfocused", "UnfocusedHasError", "UnfocusedHasHint", "Focused", "FocusedHasError", "FocusedHasHint"
        };

        /// <summary>
        /// Set to the control itself at the start of InitializeComponent; the state switch in
        /// SelfFocusEntry and the binding-context check in EntryTextPropertyChanged both go through
        /// it.
        /// </summary>
        private TextEditor textEditor;
        /// <summary>
        /// These child views are created in InitializeComponent, and the Initialize*Styling methods
        /// dereference them, so those methods only work after InitializeComponent has run.
        /// </summary>
        private Label editorLabel;
        private Entry editorEntry;
        private BoxView editorBar;
        private Label hintLabel;
        private Label errorLabel;


        public string TextContent
        {
            get => (string)GetValue(TextContentProperty);
            set => SetValue(TextContentProperty, value);
        }

        public IComposeEntries ChangeNextEntry
        {
            get => (IComposeEntries)GetValue(ChangeNextEntryProperty);
            set => SetValue(ChangeNextEntryProperty, value);
        }

        /// <summary>
        /// Set the Keyboard object to set the keyboard style and return type.
        /// This does not work for iOS. ReturnType must be used in order to change the return button.
        /// </summary>
        public Keyboard _Keyboard
        {
            get => (Keyboard)GetValue(KeyboardProperty);
            set => SetValue(KeyboardProperty, value);
        }

        /// <summary>
        /// Set the PlaceholderText. Default "Loading..."
        /// </summary>
        public string PlaceholderText
        {
            get => (string)GetValue(PlaceholderTextProperty);
            set => SetValue(PlaceholderTextProperty, value);
        }

        /// <summary>
        /// Set the HintText. Default "Loading..."
        /// </summary>
        public string HintText
        {
            get => (string)GetValue(HintTextProperty);
            set => SetValue(HintTextProperty, value);
        }

        /// <summary>
        /// Used to determine if the text should be masked. Default false.
        /// </summary>
        public bool IsPassword
        {
            get => (bool)GetValue(IsPasswordProperty);
            set => SetValue(IsPasswordProperty, value);
        }

        /// <summary>
        /// Set the LabelText. This will be the label above the editor. 
        /// </summary>
        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        /// <summary>
        /// Used to set the PhoneCountryCode. This will only show if the IsPhoneNumber is true. 
        /// </summary>
        public string PhoneCountryCode
        {
            get => (string)GetValue(PhoneCountryCodeProperty);
            set => SetValue(PhoneCountryCodeProperty, value);
        }

        /// <summary>
        /// Command that will fire off when the editor is tapped.
        /// </summary>
        public ICommand FocusEntryCommand
        {
            get => (ICommand)GetValue(FocusCommandProperty);
            set => SetValue(FocusCommandProperty, value);
        }

        /// <summary>
        /// The text of the editor. 
        /// </summary>
        public string EntryText
        {
            get => (string)GetValue(EntryTextProperty);
            set => SetValue(EntryTextProperty, value);
        }

        /// <summary>
        /// Set if the editor is for a phone number editor. This will automatically set the keyboard type and show PhoneCountryCode
        /// if set.
        /// </summary>
        public bool IsPhoneNumber
        {
            get => (bool)GetValue(IsPhoneNumberProperty);
            set => SetValue(IsPhoneNumberProperty, value);
        }

        /// <summary>
        /// Set if the editor has an error and error indicators should show as well as showing the ErrorText.
        /// </summary>
        public bool HasError
        {
            get => (bool)GetValue(HasErrorProperty);
            set => SetValue(HasErrorProperty, value);
        }

        /// <summary>
        /// Set the error text of the ediotr. This will be shows if HasError is true
        /// </summary>
        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }

        /// <summary>
        /// Valid only for iOS. Changes the cursor color. 
        /// </summary>
        public bool HasCursorColor
        {
            get => (bool)GetValue(HasCursorColorProperty);
            set => SetValue(HasCursorColorProperty, value);
        }


        /// <summary>
        /// Set the return type for the keyboard. This applies only to iOS as Android does not allow the return key to change. 
        /// </summary>
        public ReturnType ReturnType
        {
            get => (ReturnType)GetValue(ReturnTypeProperty);
            set => SetValue(ReturnTypeProperty, value);
        }

        /// <summary>
        /// Executes a command when the return button is pressed <br/>
        /// </summary>
        public ICommand ReturnCommand
        {
            get => (ICommand)GetValue(ReturnCommandProperty);
            set => SetValue(ReturnCommandProperty, value);
        }

        /// <summary>
        /// Set if the entry should have focus from anywhere else in the view. 
        /// </summary>
        public bool IsEntryFocused
        {
            get => (bool)GetValue(IsEntryFocusedProperty);
            set => SetValue(IsEntryFocusedProperty, value);
        }

        /// <summary>
        /// Show or hide the indicator. 
        /// </summary>
        public bool IsIndicatorVisible
        {
            get => (bool)GetValue(IsIndicatorVisibleProperty);
            set => SetValue(IsIndicatorVisibleProperty, value);
        }
        
        /// <summary>
        /// Disallow editing of the enty. Binding Context is not allowed to be changed through this.
        /// </summary>
        public bool DisableEditing
        {
            get => (bool)GetValue(DisableEditingProperty);
            set => SetValue(DisableEditingProperty, value);
        }

        /// <summary>
        /// Initializes the text editor
        /// </summary>
        public TextEditor()
        {
            // Must run first, because it creates the child views and Resources that the following
            // styling steps read and modify.
            InitializeComponent();
            InitializeBarStyling();
            InitializeErrorStyling();
            InitializeHintStyling();
            InitializeLabelStyling();
            InitializeEntry();
            
            // Makes the control its own binding context, so string paths such as "EntryText" and
            // "ReturnType" bind to this control's own properties.
            textEditor.BindingContext = this;
        }

        public void SelfFocusEntry(bool isFocused)
        {
            // The entry's enabled and focus state are changed on the main thread, so callers may
            // invoke this from any thread.
            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                // Applies DisableEditing on every call, before any focus attempt is made.
                editorEntry.IsEnabled = !DisableEditing;
                if (isFocused)
                    editorEntry.Focus();
                
                // Unfocus is called only when the entry does not report focus at this point, so an
                // entry that is already focused stays focused even when isFocused is false.
                if(!editorEntry.IsFocused) 
                    editorEntry.Unfocus();
                
                // The flag is reset whatever the outcome; the entry's one-way-to-source focus
                // binding writes the actual focus state back whenever it changes.
                IsEntryFocused = false;
                // Chooses BarStates when the indicator is visible and BaseStates otherwise.
                VisualStateManager.GoToState(textEditor, (IsIndicatorVisible) ? Constants.EntryStates.BarStates : Constants.EntryStates.BaseStates);
            });
        }

        private static void OnHasErrorPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            // A bindable that is not a TextEditor gives null here, and the ?. below then makes the
            // callback do nothing.
            var dataObject = bindableObject as TextEditor;

            dataObject?.ChangeEditorViewStates(dataObject.IsIndicatorVisible);
        }
        
        private static void OnIsPhoneNumberPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            // newValue arrives boxed, so these patterns match the bool values; any other value
            // returns without tracking.
            switch (newValue)
            {
                case true:
                    // Starts a timed event tagged with the editor's label text, sent as an empty
                    // string when LabelText is null.
                    LocalyticsUtility.TrackTimerEventWithProperties(Constants.LocalyticsValues.TimedPhoneEditorAttributed, new[]
                    {
                        new LocalyticsAttribute(Constants.LocalyticsValues.EditorLabelAttribute, (((TextEditor)bindableObject)?.LabelText)??string.Empty)
                    }, LocalyticsUtility.LocalyticsAnalyticsTimed.Inbound);
                    break;
                case false:
                    // Ends the same timed event that was started when the flag became true.
                    LocalyticsUtility.TimerEventEnded(Constants.LocalyticsValues.TimedPhoneEditorAttributed);
                    break;
                default:
                    return;
            }
        }

        private static void EntryTextPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            var dataObject = bindableObject as TextEditor;

            // Nothing is reported while the control has no binding context, such as before the
            // constructor assigns one.
            if (dataObject?.textEditor?.BindingContext != null)
            {
                switch (newValue)
                {
                    // Null text raises nothing and leaves the model untouched.
                    case null:
                        break;
                    // For an empty string EntryText already holds the new value, so the model
                    // receives "" with no prefix.
                    case "":
                        dataObject.DidUpdated?.Invoke(dataObject.textEditor.BindingContext.As<TextEditorModel>()
                            .UpdateEntry(dataObject.EntryText));
                        break;
                    default:
                        // Adds the country code only for phone editors whose text does not already
                        // contain it somewhere. Example: code "+44" with text "7700" sends
                        // "+447700" to the model, while "+447700" is sent unchanged. A null code
                        // becomes "", which every string contains, so no prefix is added. The
                        // prefixed text goes only to the model; EntryText keeps the typed text.
                        if (dataObject.IsPhoneNumber 
                            && !newValue.As<string>().Contains(dataObject.PhoneCountryCode ?? string.Empty))
                        {
                            dataObject.DidUpdated?.Invoke(((TextEditorModel)dataObject.textEditor.BindingContext)
                                .UpdateEntry(string.Concat(dataObject.PhoneCountryCode, newValue)));
                        }
                        else
                        {
                            dataObject.DidUpdated?.Invoke(
                                dataObject.textEditor.BindingContext.As<TextEditorModel>().UpdateEntry(newValue.As<string>()));
                        }
                        
                        break;
                }
            }
        }

        private void InitializeBarStyling()
        {
            // After InitializeComponent, each styled child has a VSM style whose BasedOn is its
            // base style, so this branch runs and only adds the colour setter. The else branch
            // replaces the style with a new one based on the resource's base style.
            if (editorBar.Style.BasedOn != default)
            {
                if(!editorBar.Style.Setters.Contains(new Setter(){ Property = VisualElement.BackgroundColorProperty, Value = ResourceDictionary[Constants.Keys.DarkGrey]}))
                    editorBar.Style.Setters.Add(new Setter() {Property = VisualElement.BackgroundColorProperty, Value = ResourceDictionary[Constants.Keys.DarkGrey]});
            }
            else
            {
                editorBar.Style = new Style(typeof(BoxView))
                {
                    BasedOn = (Style) ResourceDictionary[Constants.Keys.BaseBarStyle],
                    Setters = { new Setter() { Property = VisualElement.BackgroundColorProperty, Value = ResourceDictionary[Constants.Keys.DarkGrey]}},
                };
            }
        }
        
        /// <summary>
        /// Same two-branch pattern as InitializeBarStyling, applied to the error label's text
        /// colour.
        /// </summary>
        private void InitializeErrorStyling()
        {
            if (errorLabel.Style.BasedOn != default)
            {
                if (!errorLabel.Style.Setters.Contains(new Setter()
                    {Property = Label.TextColorProperty, Value = ResourceDictionary[Constants.Keys.LightBlue]}))
                    errorLabel.Style.Setters.Add(new Setter()
                        {Property = Label.TextColorProperty, Value = ResourceDictionary[Constants.Keys.LightBlue]});
            }
            else
            {
                errorLabel.Style = new Style(typeof(Label))
                {
                    BasedOn = (Style) ResourceDictionary[Constants.Keys.BaseErrorStyle],
                    Setters = {new Setter {Property = Label.TextColorProperty, Value = ResourceDictionary[Constants.Keys.LightBlue]}}
                };
            }
        }

        /// <summary>
        /// Same two-branch pattern, applied to the hint label's text colour.
        /// </summary>
        private void InitializeHintStyling()
        {
            if (hintLabel.Style.BasedOn != default)
            {
                if (!hintLabel.Style.Setters.Contains(new Setter()
                    {Property = Label.TextColorProperty, Value = ResourceDictionary[Constants.Keys.LightBlue]}))
                    hintLabel.Style.Setters.Add(new Setter()
                        {Property = Label.TextColorProperty, Value = ResourceDictionary[Constants.Keys.LightBlue]});
            }
            else
            {
                hintLabel.Style = new Style(typeof(Label))
                {
                    BasedOn = (Style) ResourceDictionary[Constants.Keys.BaseHintStyle],
                    Setters = { new Setter { Property = Label.TextColorProperty, Value = ResourceDictionary[Constants.Keys.LightBlue] } }
                };
            }
        }

        /// <summary>
        /// Same two-branch pattern, applied to the caption label's text colour.
        /// </summary>
        private void InitializeLabelStyling()
        {
            if (editorLabel.Style.BasedOn != default)
            {
                if(!editorLabel.Style.Setters.Contains(new Setter(){ Property = Label.TextColorProperty, Value= ResourceDictionary[Constants.Keys.DarkGrey]}))
                    editorLabel.Style.Setters.Add(new Setter(){ Property = Label.TextColorProperty, Value= ResourceDictionary[Constants.Keys.DarkGrey]});
            }
            else
            {
                editorLabel.Style = new Style(typeof(Label))
                {
                    BasedOn = (Style)ResourceDictionary[Constants.Keys.BaseLabelStyle],
                    Setters = {
                        new Setter { Property = Label.TextColorProperty, Value = ResourceDictionary[Constants.Keys.DarkGrey] },
                    }
                };
            }
        }

        /// <summary>
        /// Same two-branch style pattern for the entry's text colour, followed by the borderless
        /// effect, the return-key bindings and the cursor colour.
        /// </summary>
        private void InitializeEntry()
        {
            if (editorEntry.Style.BasedOn != default)
            {
                if (!editorEntry.Style.Setters.Contains(new Setter()
                    {Property = Entry.TextColorProperty, Value = ResourceDictionary[Constants.Keys.LightBlue]}))
                    editorEntry.Style.Setters.Add(new Setter()
                        {Property = Entry.TextColorProperty, Value = ResourceDictionary[Constants.Keys.LightBlue]});
            }
            else
            {
                editorEntry.Style = new Style(typeof(Entry))
                {
                    BasedOn = (Style) ResourceDictionary[Constants.Keys.BaseEntryStyle],
                    Setters =
                    {
                        new Setter {Property = Entry.TextColorProperty, Value = ResourceDictionary[Constants.Keys.White]},
                    }
                };
            }

            editorEntry.Effects.Add(new BorderlessEntryEffect());
            
            // The ReturnType path resolves against the inherited binding context, which the
            // constructor sets to this control. The ReturnCommand binding names this control as
            // its source explicitly, so it still holds if the context changes.
            editorEntry.SetBinding(Entry.ReturnTypeProperty, "ReturnType");
            editorEntry.SetBinding(Entry.ReturnCommandProperty, new Binding() { Path = "ReturnCommand", Source = this });
            // The cursor color bindable property does not work for Android, only iOS - so changing the cursor color has to be done per platform
            if(editorEntry.Style.BasedOn != default)
            {
                if(!editorEntry.Style.Setters.Contains(new Setter(){ Property = PlatformConfiguration.iOSSpecific.Entry.CursorColorProperty, Value = ResourceDictionary[Constants.Keys.PurpleBlue]}))
                    editorEntry.Style.Setters.Add(new Setter(){ Property = PlatformConfiguration.iOSSpecific.Entry.CursorColorProperty, Value = ResourceDictionary[Constants.Keys.PurpleBlue]});
            }
            else
            {
                // Set as a local value, which takes precedence over any style setter for the same
                // property.
                editorEntry.SetValue(PlatformConfiguration.iOSSpecific.Entry.CursorColorProperty, ResourceDictionary[Constants.Keys.PurpleBlue]);
            }
        }

        /// <summary>
        /// Builds the resources, styles and layout of the editor.
        /// </summary>
        private void InitializeComponent()
        {
            textEditor = this;

            var grey = Color.FromRgb(171, 170, 177);
            var darkGrey = Color.FromRgb(154, 153, 161);
            var red = Color.FromRgb(229, 62, 104);
            var purpleBlue = Color.FromRgb(160, 169, 227);
            var backgroundPurple = Color.FromRgb(45, 42, 59);
            var white = Application.Current.Resources["White"];

            var resources = new ResourceDictionary
            {
                { "Grey", grey },
                { "DarkGrey", darkGrey },
                { "Red", red },
                { "PurpleBlue", purpleBlue },
                { "BackgroundPurple", backgroundPurple },
            };

            var baseLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = new Binding("LabelFontFamily") },
                    new Setter { Property = Label.CharacterSpacingProperty, Value = 0.5 },
                    new Setter { Property = Label.FontSizeProperty, Value = 12d },
                    new Setter { Property = Label.TextColorProperty, Value = darkGrey },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(16, 0, 0, 0) },
                }
            };
            resources.Add("BaseLabelStyle", baseLabelStyle);

            var baseEntryStyle = new Style(typeof(Entry))
            {
                Setters =
                {
                    new Setter { Property = Entry.FontFamilyProperty, Value = "QuicksandMedium" },
                    new Setter { Property = Entry.CharacterSpacingProperty, Value = 0.5 },
                    new Setter { Property = Entry.FontSizeProperty, Value = 16d },
                    new Setter { Property = Entry.TextColorProperty, Value = white },
                    new Setter { Property = Entry.PlaceholderColorProperty, Value = grey },
                }
            };
            resources.Add("BaseEntryStyle", baseEntryStyle);

            var baseBarStyle = new Style(typeof(BoxView))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = darkGrey },
                }
            };
            resources.Add("BaseBar", baseBarStyle);

            var baseHintStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = "QuicksandMedium" },
                    new Setter { Property = Label.CharacterSpacingProperty, Value = 0.5 },
                    new Setter { Property = Label.FontSizeProperty, Value = 12d },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(16, 0, 0, 0) },
                    new Setter { Property = Label.TextColorProperty, Value = darkGrey },
                }
            };
            resources.Add("BaseHintStyle", baseHintStyle);

            var baseErrorStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = "QuicksandMedium" },
                    new Setter { Property = Label.CharacterSpacingProperty, Value = 0.5 },
                    new Setter { Property = Label.FontSizeProperty, Value = 12d },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(16, 0, 0, 0) },
                    new Setter { Property = Label.TextColorProperty, Value = red },
                }
            };
            resources.Add("BaseErrorStyle", baseErrorStyle);

            var vsmLabel = new Style(typeof(Label))
            {
                BasedOn = baseLabelStyle,
                Setters =
                {
                    new Setter
                    {
                        Property = VisualStateManager.VisualStateGroupsProperty,
                        Value = CreateEditorStates(Label.TextColorProperty, darkGrey, red, darkGrey, purpleBlue, red, purpleBlue)
                    }
                }
            };
            resources.Add("VSMLabel", vsmLabel);

            var vsmEntry = new Style(typeof(Entry))
            {
                BasedOn = baseEntryStyle,
                Setters =
                {
                    new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = CreateEditorStates(null) }
                }
            };
            resources.Add("VSMEntry", vsmEntry);

            var vsmBar = new Style(typeof(BoxView))
            {
                BasedOn = baseBarStyle,
                Setters =
                {
                    new Setter
                    {
                        Property = VisualStateManager.VisualStateGroupsProperty,
                        Value = CreateEditorStates(VisualElement.BackgroundColorProperty, darkGrey, red, darkGrey, purpleBlue, red, purpleBlue)
                    }
                }
            };
            resources.Add("VSMBar", vsmBar);

            var vsmHint = new Style(typeof(Label))
            {
                BasedOn = baseHintStyle,
                Setters =
                {
                    new Setter
                    {
                        Property = VisualStateManager.VisualStateGroupsProperty,
                        Value = CreateEditorStates(VisualElement.IsVisibleProperty, false, false, true, false, false, true)
                    }
                }
            };
            resources.Add("VSMHint", vsmHint);

            var vsmError = new Style(typeof(Label))
            {
                BasedOn = baseErrorStyle,
                Setters =
                {
                    new Setter
                    {
                        Property = VisualStateManager.VisualStateGroupsProperty,
                        Value = CreateEditorStates(VisualElement.IsVisibleProperty, false, true, false, false, true, false)
                    }
                }
            };
            resources.Add("VSMError", vsmError);

            Resources = resources;

            editorLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Style = vsmLabel
            };
            editorLabel.SetBinding(Label.TextProperty, "LabelText");
            Grid.SetRow(editorLabel, 0);

            var entryBackground = new BoxView
            {
                BackgroundColor = backgroundPurple,
                Margin = new Thickness(0)
            };
            Grid.SetRow(entryBackground, 1);

            var countryCodeLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                FontFamily = "QuicksandMedium",
                CharacterSpacing = 0.5,
                FontSize = 16,
                TextColor = (Color)white
            };
            countryCodeLabel.SetBinding(Label.TextProperty, "PhoneCountryCode");
            countryCodeLabel.SetBinding(VisualElement.IsVisibleProperty, "IsPhoneNumber");
            Grid.SetColumn(countryCodeLabel, 0);

            editorEntry = new Entry { Style = vsmEntry };
            editorEntry.SetBinding(Entry.TextProperty, "EntryText");
            Grid.SetColumn(editorEntry, 1);
            editorEntry.SetBinding(Entry.PlaceholderProperty, "PlaceholderText");
            editorEntry.SetBinding(VisualElement.IsFocusedProperty, "IsEntryFocused", BindingMode.OneWayToSource);
            editorEntry.SetBinding(Entry.IsPasswordProperty, "IsPassword");
            editorEntry.SetBinding(Entry.ReturnTypeProperty, "ReturnType");
            editorEntry.SetBinding(Entry.ReturnCommandProperty, "ReturnCommand");
            editorEntry.SetValue(PlatformConfiguration.iOSSpecific.Entry.CursorColorProperty, purpleBlue);
            editorEntry.Effects.Add(new BorderlessEntryEffect());

            var entryGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                Margin = new Thickness(16, 0, 0, 0),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(entryGrid, 1);
            entryGrid.Children.Add(countryCodeLabel);
            entryGrid.Children.Add(editorEntry);

            editorBar = new BoxView
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                Style = vsmBar
            };
            Grid.SetRow(editorBar, 2);

            hintLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = vsmHint
            };
            hintLabel.SetBinding(Label.TextProperty, "HintText");
            Grid.SetRow(hintLabel, 3);

            errorLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = vsmError
            };
            errorLabel.SetBinding(Label.TextProperty, "ErrorText");
            Grid.SetRow(errorLabel, 3);

            var layout = new Grid
            {
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = 18 },
                    new RowDefinition { Height = 54 },
                    new RowDefinition { Height = 2 },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            layout.BindingContext = this;

            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "FocusEntryCommand");
            layout.GestureRecognizers.Add(tapGesture);

            layout.Children.Add(editorLabel);
            layout.Children.Add(entryBackground);
            layout.Children.Add(entryGrid);
            layout.Children.Add(editorBar);
            layout.Children.Add(hintLabel);
            layout.Children.Add(errorLabel);

            Content = layout;
        }

        /// <summary>
        /// Creates the editor's visual state group, setting the given property to one value per state.
        /// </summary>
        private static VisualStateGroupList CreateEditorStates(BindableProperty property, params object[] values)
        {
            // A single group named "TextEditorStates" holds all six states, so any name from
            // EditorStateNames resolves within this group.
            var group = new VisualStateGroup { Name = "TextEditorStates" };

            for (var index = 0; index < EditorStateNames.Length; index++)
            {
                // When property is non-null, values must have at least six entries or
                // values[index] throws. The hint style passes false, false, true, false, false,
                // true, so the hint shows only in UnfocusedHasHint and FocusedHasHint. The error
                // style's true values at indices 1 and 4 show it only in the two HasError states,
                // so the two labels sharing row 3 never show together.
                var state = new VisualState { Name = EditorStateNames[index] };

                // With a null property, as for the entry style, the states have no setters but
                // still exist, so switching to them succeeds and changes nothing on that view.
                if (property != null)
                    state.Setters.Add(new Setter { Property = property, Value = values[index] });

                group.States.Add(state);
            }

            // A new list is built on every call, so each style gets its own group and state
            // instances instead of sharing them.
            return new VisualStateGroupList { group };
        }
        
    }
}
