/*
 * Builds this dropdown editor's whole visual tree in code: a local resource dictionary of styles,
 * visual state groups, and a four-row grid holding a caption, a picker over a tinted band, a
 * chevron, an underline bar, and hint and error labels. InitializeComponent fills the dictionary
 * first, because later steps look styles and colors up through FindResource. FindResource reads
 * this control's own dictionary and falls back to the application's, so the color keys not added
 * here must exist at application level. CreateState and CreateStatesSetter turn each
 * property-per-state table into a style setter, so an element gets its state behavior simply by
 * being given that style.
 */
using Xamarin.Forms;
using Norrotec.Native.Elements;
using Norrotec.Native.Controls.Fabs;

namespace Norrotec.Native.Controls.Editors
{
    public partial class DefaultDropdownEditor : BaseContentView
    {
		/// <summary>
		/// Holds this same instance; it is assigned at the start of InitializeComponent.
		/// </summary>
		private DefaultDropdownEditor defaultDropdownEditor;
		private Label editorLabel;
		private BorderlessPicker borderLessPicker;
		private ChevronView cheveron;
		private BoxView editorBar;
		private Label hintLabel;
		private Label errorLabel;

		private void InitializeComponent ()
		{
			defaultDropdownEditor = this;

			// Resources must be replaced before any FindResource call, so that local keys such as
			// BackgroundPurple and the base styles can be found here.
			var resources = new ResourceDictionary ();
			Resources = resources;

			resources.Add ("BackgroundPurple", Color.FromRgb (45, 42, 59));

			var baseLabelStyle = new Style (typeof (Label));
			baseLabelStyle.Setters.Add (new Setter { Property = Label.FontFamilyProperty, Value = "QuicksandBold" });
			baseLabelStyle.Setters.Add (new Setter { Property = Label.CharacterSpacingProperty, Value = 0.5 });
			baseLabelStyle.Setters.Add (new Setter { Property = Label.FontSizeProperty, Value = 12d });
			// DropdownPlaceholderGrey is not added locally, so it resolves through the application
			// dictionary; the same holds for White, Grey, MediumDarkGrey, Red, PurpleBlue and
			// DarkGrey below.
			baseLabelStyle.Setters.Add (new Setter { Property = Label.TextColorProperty, Value = FindResource ("DropdownPlaceholderGrey") });
			baseLabelStyle.Setters.Add (new Setter { Property = View.MarginProperty, Value = new Thickness (16, 0, 0, 0) });
			resources.Add ("BaseLabelStyle", baseLabelStyle);

			var basePickerStyle = new Style (typeof (Picker));
			basePickerStyle.Setters.Add (new Setter { Property = Picker.FontFamilyProperty, Value = "QuicksandMedium" });
			basePickerStyle.Setters.Add (new Setter { Property = Picker.CharacterSpacingProperty, Value = 0.5 });
			basePickerStyle.Setters.Add (new Setter { Property = Picker.FontSizeProperty, Value = 16d });
			basePickerStyle.Setters.Add (new Setter { Property = Picker.TextColorProperty, Value = FindResource ("White") });
			basePickerStyle.Setters.Add (new Setter { Property = View.MarginProperty, Value = new Thickness (16, 0, 0, 0) });
			basePickerStyle.Setters.Add (new Setter { Property = Picker.TitleColorProperty, Value = FindResource ("Grey") });
			resources.Add ("BasePickerStyle", basePickerStyle);

			var baseBar = new Style (typeof (BoxView));
			baseBar.Setters.Add (new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindResource ("MediumDarkGrey") });
			resources.Add ("BaseBar", baseBar);

			var baseHintStyle = new Style (typeof (Label));
			baseHintStyle.Setters.Add (new Setter { Property = Label.FontFamilyProperty, Value = "QuicksandMedium" });
			baseHintStyle.Setters.Add (new Setter { Property = Label.CharacterSpacingProperty, Value = 0.5 });
			baseHintStyle.Setters.Add (new Setter { Property = Label.FontSizeProperty, Value = 12d });
			baseHintStyle.Setters.Add (new Setter { Property = View.MarginProperty, Value = new Thickness (8, 0, 0, 0) });
			baseHintStyle.Setters.Add (new Setter { Property = Label.TextColorProperty, Value = FindResource ("MediumDarkGrey") });
			resources.Add ("BaseHintStyle", baseHintStyle);

			var baseErrorStyle = new Style (typeof (Label));
			baseErrorStyle.Setters.Add (new Setter { Property = Label.FontFamilyProperty, Value = "QuicksandMedium" });
			baseErrorStyle.Setters.Add (new Setter { Property = Label.CharacterSpacingProperty, Value = 0.5 });
			baseErrorStyle.Setters.Add (new Setter { Property = Label.FontSizeProperty, Value = 12d });
			baseErrorStyle.Setters.Add (new Setter { Property = View.MarginProperty, Value = new Thickness (8, 0, 0, 0) });
			baseErrorStyle.Setters.Add (new Setter { Property = Label.TextColorProperty, Value = FindResource ("Red") });
			resources.Add ("BaseErrorStyle", baseErrorStyle);

			// The caption, bar, hint and error groups all use the same six state names, combining
			// focus with hint or error, so selecting one state name by group name DropStates
			// updates every element together. For example, FocusedHasError turns the caption and
			// bar red, hides the hint and shows the error.
			var labelStates = new VisualStateGroup { Name = "DropStates" };
			labelStates.States.Add (CreateState ("Unfocused", Label.TextColorProperty, FindResource ("MediumDarkGrey")));
			labelStates.States.Add (CreateState ("UnfocusedHasError", Label.TextColorProperty, FindResource ("Red")));
			labelStates.States.Add (CreateState ("UnfocusedHasHint", Label.TextColorProperty, FindResource ("MediumDarkGrey")));
			labelStates.States.Add (CreateState ("Focused", Label.TextColorProperty, FindResource ("PurpleBlue")));
			labelStates.States.Add (CreateState ("FocusedHasError", Label.TextColorProperty, FindResource ("Red")));
			labelStates.States.Add (CreateState ("FocusedHasHint", Label.TextColorProperty, FindResource ("PurpleBlue")));
			// BasedOn is resolved immediately through FindResource, so BaseLabelStyle must already
			// have been added above; the same ordering holds for each VSM style below.
			var vsmLabel = new Style (typeof (Label)) { BasedOn = (Style)FindResource ("BaseLabelStyle") };
			vsmLabel.Setters.Add (CreateStatesSetter (labelStates));
			resources.Add ("VSMLabel", vsmLabel);

			// The picker's group uses its own state names and changes only the title color, Grey
			// when nothing is chosen and White once an item is selected.
			var pickerStates = new VisualStateGroup { Name = "DropStates" };
			pickerStates.States.Add (CreateState ("NoItemSelected", Picker.TitleColorProperty, FindResource ("Grey")));
			pickerStates.States.Add (CreateState ("ItemSelected", Picker.TitleColorProperty, FindResource ("White")));
			var vsmPicker = new Style (typeof (Picker)) { BasedOn = (Style)FindResource ("BasePickerStyle") };
			vsmPicker.Setters.Add (CreateStatesSetter (pickerStates));
			resources.Add ("VSMPicker", vsmPicker);

			var barStates = new VisualStateGroup { Name = "DropStates" };
			barStates.States.Add (CreateState ("Unfocused", VisualElement.BackgroundColorProperty, FindResource ("DarkGrey")));
			barStates.States.Add (CreateState ("UnfocusedHasError", VisualElement.BackgroundColorProperty, FindResource ("Red")));
			barStates.States.Add (CreateState ("UnfocusedHasHint", VisualElement.BackgroundColorProperty, FindResource ("DarkGrey")));
			barStates.States.Add (CreateState ("Focused", VisualElement.BackgroundColorProperty, FindResource ("PurpleBlue")));
			barStates.States.Add (CreateState ("FocusedHasError", VisualElement.BackgroundColorProperty, FindResource ("Red")));
			barStates.States.Add (CreateState ("FocusedHasHint", VisualElement.BackgroundColorProperty, FindResource ("PurpleBlue")));
			var vsmBar = new Style (typeof (BoxView)) { BasedOn = (Style)FindResource ("BaseBar") };
			vsmBar.Setters.Add (CreateStatesSetter (barStates));
			resources.Add ("VSMBar", vsmBar);

			// The hint is visible only in the two HasHint states and the error only in the two
			// HasError states. Since both labels share the bottom row, at most one of them shows
			// in any of these states.
			var hintStates = new VisualStateGroup { Name = "DropStates" };
			hintStates.States.Add (CreateState ("Unfocused", VisualElement.IsVisibleProperty, false));
			hintStates.States.Add (CreateState ("UnfocusedHasError", VisualElement.IsVisibleProperty, false));
			hintStates.States.Add (CreateState ("UnfocusedHasHint", VisualElement.IsVisibleProperty, true));
			hintStates.States.Add (CreateState ("Focused", VisualElement.IsVisibleProperty, false));
			hintStates.States.Add (CreateState ("FocusedHasError", VisualElement.IsVisibleProperty, false));
			hintStates.States.Add (CreateState ("FocusedHasHint", VisualElement.IsVisibleProperty, true));
			var vsmHint = new Style (typeof (Label)) { BasedOn = (Style)FindResource ("BaseHintStyle") };
			vsmHint.Setters.Add (CreateStatesSetter (hintStates));
			resources.Add ("VSMHint", vsmHint);

			var errorStates = new VisualStateGroup { Name = "DropStates" };
			errorStates.States.Add (CreateState ("Unfocused", VisualElement.IsVisibleProperty, false));
			errorStates.States.Add (CreateState ("UnfocusedHasError", VisualElement.IsVisibleProperty, true));
			errorStates.States.Add (CreateState ("UnfocusedHasHint", VisualElement.IsVisibleProperty, false));
			errorStates.States.Add (CreateState ("Focused", VisualElement.IsVisibleProperty, false));
			errorStates.States.Add (CreateState ("FocusedHasError", VisualElement.IsVisibleProperty, true));
			errorStates.States.Add (CreateState ("FocusedHasHint", VisualElement.IsVisibleProperty, false));
			var vsmError = new Style (typeof (Label)) { BasedOn = (Style)FindResource ("BaseErrorStyle") };
			vsmError.Setters.Add (CreateStatesSetter (errorStates));
			resources.Add ("VSMError", vsmError);

			// Row heights are fixed at 18 for the caption, 54 for the picker band, 2 for the
			// underline and 20 for hint or error text, 94 units in total. Zero spacing keeps the
			// bar flush against the band.
			var grid = new Grid {
				RowSpacing = 0,
				ColumnSpacing = 0
			};
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (18) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (54) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (2) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (20) });

			// Tapping anywhere on the grid runs this control's OnFocusCommand. The chevron binds
			// the same command, so both routes reach the same action.
			var tapGesture = new TapGestureRecognizer ();
			tapGesture.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("OnFocusCommand", source: this));
			grid.GestureRecognizers.Add (tapGesture);

			editorLabel = new Label {
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Start
			};
			Grid.SetRow (editorLabel, 0);
			editorLabel.SetBinding (Label.TextProperty, new Binding ("LabelText", source: this));
			editorLabel.Style = (Style)FindResource ("VSMLabel");
			grid.Children.Add (editorLabel);

			// The band's color comes from the locally added BackgroundPurple. It is added to row 1
			// before the picker, so it sits behind the transparent picker and shows through it.
			var background = new BoxView {
				Margin = new Thickness (0)
			};
			Grid.SetRow (background, 1);
			background.BackgroundColor = (Color)FindResource ("BackgroundPurple");
			grid.Children.Add (background);

			borderLessPicker = new BorderlessPicker {
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				FontFamily = "QuicksandMedium"
			};
			Grid.SetRow (borderLessPicker, 1);
			borderLessPicker.Style = (Style)FindResource ("VSMPicker");
			// The title starts Grey, matching the NoItemSelected state color.
			borderLessPicker.TitleColor = (Color)FindResource ("Grey");
			borderLessPicker.SetBinding (Picker.TitleProperty, new Binding ("PlaceholderText", source: this));
			// The binding is two-way, so a choice made in the picker writes back to this control's
			// SelectedItem, and setting SelectedItem in code updates the picker.
			borderLessPicker.SetBinding (Picker.SelectedItemProperty, new Binding ("SelectedItem", BindingMode.TwoWay, source: this));
			// The picker's focus changes are routed to this control's handlers. The tap command
			// and these events are the entry points for focus-driven state changes.
			borderLessPicker.Focused += OnDropDownFocused;
			borderLessPicker.Unfocused += OnDropDownUnfocused;
			grid.Children.Add (borderLessPicker);

			// The chevron is added to row 1 after the picker, so it is drawn above it at the right
			// edge. The right margin of 24 keeps it inset from the edge.
			cheveron = new ChevronView {
				HeightRequest = 24,
				WidthRequest = 24,
				Margin = new Thickness (0, 0, 24, 0),
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow (cheveron, 1);
			cheveron.SetBinding (ChevronView.TapCommandProperty, new Binding ("OnFocusCommand", source: this));
			grid.Children.Add (cheveron);

			editorBar = new BoxView {
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};
			Grid.SetRow (editorBar, 2);
			editorBar.Style = (Style)FindResource ("VSMBar");
			grid.Children.Add (editorBar);

			// The hint label and the error label below share row 3. Their visibility setters in
			// the hint and error styles keep them from showing at once.
			hintLabel = new Label {
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow (hintLabel, 3);
			hintLabel.SetBinding (Label.TextProperty, new Binding ("HintText", source: this));
			hintLabel.Style = (Style)FindResource ("VSMHint");
			grid.Children.Add (hintLabel);

			errorLabel = new Label {
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow (errorLabel, 3);
			errorLabel.Style = (Style)FindResource ("VSMError");
			grid.Children.Add (errorLabel);

			Content = grid;
		}

		/// <summary>
		/// Local keys win over application keys with the same name. When the local dictionary lacks
		/// the key, the application dictionary's indexer is used directly.
		/// </summary>
		private object FindResource (string key)
		{
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			return Application.Current.Resources[key];
		}

		/// <summary>
		/// Each state carries exactly one setter. A state table is therefore one property with one
		/// value per state name.
		/// </summary>
		private static VisualState CreateState (string name, BindableProperty property, object value)
		{
			var state = new VisualState { Name = name };
			state.Setters.Add (new Setter { Property = property, Value = value });
			return state;
		}

		/// <summary>
		/// Wrapping the group in a list and setting VisualStateGroupsProperty through a style
		/// setter means any element given the resulting style receives this group.
		/// </summary>
		private static Setter CreateStatesSetter (VisualStateGroup group)
		{
			var groups = new VisualStateGroupList ();
			groups.Add (group);
			return new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = groups };
		}
    }
}
