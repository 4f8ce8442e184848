/*
 * Renders a row of tappable segments, one per entry in ItemsSource, and keeps SelectedItem and the
 * segment visuals in step. Changing ItemsSource makes OnPropertyChanged rebuild the grid through
 * BindGridItems, which creates one Frame holding a Label per item and then refreshes the visual
 * states. A tap runs the shared ChooseItemCommand, which writes SelectedItem unless
 * IsSelectionLocked is set. That property change makes ApplyVisualStateForItems mark each segment
 * Selected or Unselected. IconSvgSource drives IsIconVisible, and HasError switches the label
 * between its Error and Normal states.
 */
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Controls.Editors
{
    public partial class FormSegment : BaseContentView
    {
        #region Bindable Properties

        public static BindableProperty IsIconVisibleProperty = BindableProperty.Create(nameof(IsIconVisible),
                                                                                       typeof(bool),
                                                                                       typeof(FormSegment),
                                                                                       default(bool),
                                                                                       BindingMode.OneWay);

        public static BindableProperty IconSvgSourceProperty = BindableProperty.Create(nameof(IconSvgSource),
                                                                                       typeof(string),
                                                                                       typeof(FormSegment),
                                                                                       default(string),
                                                                                       BindingMode.OneWay);

        public static BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText),
                                                                                       typeof(string),
                                                                                       typeof(FormSegment),
                                                                                       default(string),
                                                                                       BindingMode.OneWay);

        public static BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
                                                                                     typeof(IList),
                                                                                     typeof(FormSegment),
                                                                                     default(IList),
                                                                                     BindingMode.OneWay);

        /// <summary>
        /// Two-way, so a selection made by tapping a segment is pushed back to whatever the
        /// property is bound to.
        /// </summary>
        public static BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem),
                                                                                      typeof(object),
                                                                                      typeof(FormSegment),
                                                                                      default(object),
                                                                                      BindingMode.TwoWay);

        /// <summary>
        /// While true, taps still run ChooseItemCommand but leave SelectedItem unchanged.
        /// </summary>
        public static BindableProperty IsSelectionLockedProperty = BindableProperty.Create(nameof(IsSelectionLocked),
                                                                                           typeof(bool),
                                                                                           typeof(FormSegment),
                                                                                           default(bool),
                                                                                           BindingMode.TwoWay);

        public static readonly BindableProperty HasErrorProperty = BindableProperty.Create(nameof(HasError),
                                                                                         typeof(bool),
                                                                                         typeof(FormSegment),
                                                                                         null,
                                                                                         BindingMode.OneWay);

        #endregion

        public FormSegment() : base(nameof(FormSegment))
        {
            InitializeComponent();
        }

        #region Properties

        public bool IsIconVisible
        {
            get => (bool)GetValue(IsIconVisibleProperty);
            set => SetValue(IsIconVisibleProperty, value);
        }

        public string IconSvgSource
        {
            get => (string)GetValue(IconSvgSourceProperty);
            set => SetValue(IconSvgSourceProperty, value);
        }

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public IList ItemsSource
        {
            get => (IList)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public bool IsSelectionLocked
        {
            get => (bool)GetValue(IsSelectionLockedProperty);
            set => SetValue(IsSelectionLockedProperty, value);
        }

        public bool HasError
        {
            get => (bool)GetValue(HasErrorProperty);
            set => SetValue(HasErrorProperty, value);
        }

        #endregion

        /// <summary>
        /// Created on first access and then reused, so every segment's tap recognizer shares this
        /// one command instance.
        /// </summary>
        Command<object> _chooseItemCommand;
        public Command<object> ChooseItemCommand => _chooseItemCommand ?? (_chooseItemCommand = new Command<object>(ChooseItem));

        #region Methods

        /// <summary>
        /// Target of ChooseItemCommand, whose parameter is the item that was bound to the tapped
        /// frame. A locked control ignores the tap, and the previous selection stays.
        /// </summary>
        protected void ChooseItem(object selectedItem)
        {
            ExecuteMethod(nameof(ChooseItem), () =>
            {
                if (!IsSelectionLocked)
                {
                    SelectedItem = selectedItem;
                }
            }, null, false);
        }        

        /// <summary>
        /// Central dispatcher that turns property changes into UI work. The base call runs first so
        /// normal change notification still happens. Each later branch reacts to exactly one
        /// property name.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);

                if (propertyName == ItemsSourceProperty.PropertyName)
                {
                    BindGridItems();
                }
                else if (propertyName == IconSvgSourceProperty.PropertyName)
                {
                    // Writing IsIconVisible here raises OnPropertyChanged again. That name matches
                    // no branch, so the call does not recurse further. Null, empty or whitespace
                    // sources all hide the icon.
                    IsIconVisible = !string.IsNullOrWhiteSpace(IconSvgSource);
                }
                else if (propertyName == SelectedItemProperty.PropertyName)
                {
                    ApplyVisualStateForItems();
                }
                else if (propertyName == HasErrorProperty.PropertyName)
                {
                    // Only the TextLabel's visual state changes here. The segment frames are not
                    // touched.
                    if (HasError)
                    {
                        VisualStateManager.GoToState(TextLabel, "Error");
                    }
                    else
                    {
                        VisualStateManager.GoToState(TextLabel, "Normal");
                    }
                }
            }, null, false);
        }

        /// <summary>
        /// Rebuilds the grid from scratch and gives each item an equal star-width column in row 0.
        /// An item at index i goes into column i. A null ItemsSource leaves an empty grid. The
        /// rebuild runs only when the ItemsSource property itself changes.
        /// </summary>
        protected void BindGridItems()
        {
            ExecuteMethod(nameof(BindGridItems), () =>
            {
                // Columns and children are cleared first, so segments from a previous source do
                // not remain next to the new ones.
                optionsGrid.ColumnDefinitions.Clear();
                optionsGrid.Children.Clear();

                var starColumnDefinition = new ColumnDefinition { Width = GridLength.Star };

                if (ItemsSource != null)
                {
                    for (int i = 0; i < ItemsSource.Count; i++)
                    {
                        var item = ItemsSource[i];
                        var itemFrame = CreateDisplayComponentForItem(item);            

                        optionsGrid.ColumnDefinitions.Add(starColumnDefinition);
                        optionsGrid.Children.Add(itemFrame, i, 0);
                    }
                }

                // Called after the rebuild because SelectedItem may have been set before the items
                // existed. The new frames would otherwise keep their construction-time unselected
                // look.
                ApplyVisualStateForItems();
            }, null, false);
        }

        /// <summary>
        /// Matches segments to the selection by text, comparing each label's Text with
        /// SelectedItem.ToString(). For example, with items "Yes" and "No" and SelectedItem "No",
        /// column 0 becomes Unselected and column 1 becomes Selected. Items with equal ToString
        /// output would all be marked Selected.
        /// </summary>
        protected void ApplyVisualStateForItems()
        {
            ExecuteMethod(nameof(ApplyVisualStateForItems), () =>
            {
                // A null SelectedItem falls through to the else branch, which sets every segment
                // to Unselected.
                if (SelectedItem != null && optionsGrid.Children.Count > 0)
                {
                    foreach (var child in optionsGrid.Children.OfType<Frame>())
                    {
                        // The cast relies on each frame's Content being the Label created by
                        // CreateDisplayComponentForItem.
                        var label = (Label)child.Content;

                        string visualState = "Unselected";

                        if (label.Text == SelectedItem.ToString())
                        {                            
                            visualState = "Selected";
                        }

                        // The label and its frame receive the same state name, so their text and
                        // background styles change together.
                        VisualStateManager.GoToState(label, visualState);
                        VisualStateManager.GoToState(child, visualState);
                    }
                }
                else
                {
                    if (optionsGrid.Children.Count > 0)
                    {
                        foreach (var child in optionsGrid.Children.OfType<Frame>())
                        {
                            VisualStateManager.GoToState((Label)child.Content, "Unselected");
                            VisualStateManager.GoToState(child, "Unselected");
                        }
                    }
                }
            }, null, false);
        }

        /// <summary>
        /// Builds one segment. Styles come from this view's own Resources, while the colours come
        /// from application-wide resources. All of these keys must exist, or the lookups fail.
        /// </summary>
        protected Frame CreateDisplayComponentForItem(object item)
        {
            return ExecuteFunction(nameof(CreateDisplayComponentForItem), () =>
            {
                var applicationResources = Application.Current.Resources;

                // The unselected colours set here are the starting look. ApplyVisualStateForItems
                // then switches states through the VSMFrameState style.
                var itemFrame = new Frame
                {
                    HasShadow = false,
                    CornerRadius = 0,
                    Padding = 0,
                    Margin = 0,
                    Style = (Style)Resources["VSMFrameState"],
                    BackgroundColor = (Color)applicationResources["SegmentUnselectedBackgroundColor"],
                    BorderColor = (Color)applicationResources["SegmentUnselectedBorderColor"],
                    GestureRecognizers =
                    {
                        new TapGestureRecognizer { Command = ChooseItemCommand, CommandParameter = item }
                    }
                };

                var contentLabel = new Label
                {
                    Text = item?.ToString(),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16,
                    Style = (Style)Resources["VSMLabelState"],
                    FontFamily = "QuicksandRegular",
                    TextColor = (Color)applicationResources["SegmentUnselectedTextColor"]
                };

                itemFrame.Content = contentLabel;

                return itemFrame;
            }, null, false);
        }

        #endregion
    }
}
