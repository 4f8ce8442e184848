/*
 * A Xamarin.Forms view that shows a header label above one tappable frame per entry of ItemsSource
 * and writes the tapped entry back to SelectedItem through a two-way binding. Setting ItemsSource
 * rebuilds the frames. Changes to SelectedItem or HasError arrive in OnPropertyChanged, which
 * switches the frames and their labels between "Selected" and "Unselected" visual states, or the
 * header between "Error" and "Normal". An entry counts as selected when its label text equals
 * SelectedItem.ToString(), so entries with the same text are highlighted together. Each method
 * body runs inside ExecuteMethod or ExecuteFunction.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormButtonList : BaseContentView
    {
        public static BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(FormButtonList), default(string), BindingMode.OneWay, null, null);
        public string LabelText
        {
            get { return (string) GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        /// <summary>
        /// The default is built per instance by GetDefaultLabelTextColor rather than fixed, so it
        /// can come from the application's resources.
        /// </summary>
        public static BindableProperty LabelTextColorProperty = BindableProperty.Create(nameof(LabelTextColor), typeof(Color), typeof(FormButtonList), null, defaultValueCreator: GetDefaultLabelTextColor);
        private static object GetDefaultLabelTextColor(BindableObject bindable)
        {
            try
            {
                // The lookup fails when Application.Current is null, and the cast fails when the
                // resource is not a Color; both exceptions are logged and fall through to White,
                // as does a missing key.
                if (Application.Current.Resources.TryGetValue("SegmentLabelTextColor", out var defaultColorObj))
                    return (Color)defaultColorObj;
            }
            catch (Exception ex)
            {
                CoreUtility.Logger.LogError("FormButtonList.GetDefaultLabelTextColor", ex);
                Console.WriteLine($"FormButtonList.GetDefaultLabelTextColor errored. \n {ex.StackTrace}");
            }

            return Color.White;
        }

        public Color LabelTextColor
        {
            get { return (Color) GetValue(LabelTextColorProperty); }
            set { SetValue(LabelTextColorProperty, value); }
        }

        /// <summary>
        /// No propertyChanged callback is given here; the OnPropertyChanged override below reacts
        /// to this property instead.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(FormButtonList), defaultValue: null, propertyChanged: null);
        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// The default(string) default is null, so every frame starts in the Unselected state until
        /// a value is set.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(object), typeof(FormButtonList), default(string), propertyChanged: null, defaultBindingMode: BindingMode.TwoWay);
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Two-way, so the bound source and the header's error state stay in step.
        /// </summary>
        public static readonly BindableProperty HasErrorProperty = BindableProperty.Create(nameof(HasError), typeof(bool), typeof(FormButtonList), null, defaultBindingMode: BindingMode.TwoWay);
        public bool HasError
        {
            get { return (bool) GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        private Command<object> _chooseItemCommand;
        public Command<object> ChooseItemCommand
        {
            // Created lazily and then reused, so every frame's tap recognizer shares one command
            // and tells items apart only by its CommandParameter.
            get { return _chooseItemCommand ?? (_chooseItemCommand = new Command<object>(ChooseItem)); }
        }

        public FormButtonList() : base("FormButtonList") {
            InitializeComponent();
        }

        protected void ChooseItem(object selectedItem) 
        {
            ExecuteMethod(nameof(ChooseItem), () =>
            {
                // The assignment raises OnPropertyChanged for SelectedItem, which restyles the
                // frames, and the two-way binding pushes the value to the bound source.
                SelectedItem = selectedItem;
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base call runs first, so PropertyChanged listeners are notified before the
                // visual states are updated.
                base.OnPropertyChanged(propertyName);
                if (propertyName == ItemsSourceProperty.PropertyName)
                {
                    BindStackLayoutItems();
                }
                else if (propertyName == SelectedItemProperty.PropertyName)
                {
                    ApplyVisualStateForItems();
                }
                else if (propertyName == HasErrorProperty.PropertyName)
                {
                    if (HasError)
                    {
                        VisualStateManager.GoToState(lblHeader, "Error");
                    }
                    else
                    {
                        VisualStateManager.GoToState(lblHeader, "Normal");
                    }
                }
            });
        }

        protected void BindStackLayoutItems()
        {
            ExecuteMethod(nameof(BindStackLayoutItems), () =>
            {
                // ToList takes a copy so that children can be removed without changing the
                // collection being enumerated; only Frames are removed, so the header label stays.
                foreach (var oldButton in parentStackLayout.Children.OfType<Frame>().ToList())
                {
                    parentStackLayout.Children.Remove(oldButton);
                }

                // A null ItemsSource leaves only the header after the old frames are cleared.
                if (ItemsSource == null)
                {
                    return;
                }

                // Loop through each option in the list
                for (int x = 0; x < ItemsSource.Count; x++)
                {
                    Frame displayButton = CreateDisplayComponentForItem(ItemsSource[x]);

                    // The header label stays as the first child. Old buttons are removed above,
                    // so assigning ItemsSource a second time replaces the previous set.
                    parentStackLayout.Children.Add(displayButton);
                }

                // Reapplies the states so that a SelectedItem set before ItemsSource is
                // highlighted on the newly built frames.
                ApplyVisualStateForItems();
            });
        }

        protected void ApplyVisualStateForItems()
        {
            ExecuteMethod(nameof(ApplyVisualStateForItems), () =>
            {
                // The header label counts as a child, so Count is above zero even when there are
                // no frames; the Frame loop then simply finds nothing.
                if (SelectedItem != null && parentStackLayout.Children.Count > 0)
                {
                    // Loop through each option in the current list
                    foreach (var item in parentStackLayout.Children.OfType<Frame>())
                    {
                        // The cast relies on each Frame holding a Label, as
                        // CreateDisplayComponentForItem builds them.
                        Label lbltext = (Label) item.Content;

                        var state = "Unselected";
                        // Check to see if the value displayed on the current label matches the selected value
                        if (lbltext.Text == SelectedItem?.ToString())
                        {
                            state = "Selected";
                        }

                        // The label and the frame both get the state, so the text style and the
                        // frame style change together.
                        VisualStateManager.GoToState(lbltext, state);
                        VisualStateManager.GoToState(item, state);
                    }
                }
                else if (parentStackLayout.Children.Count > 0)
                {
                    // Loop through each option in the current list
                    foreach (var item in parentStackLayout.Children.OfType<Frame>())
                    {
                        // With no selection, every frame is reset, which clears a highlight left
                        // from an earlier value.
                        VisualStateManager.GoToState((Label) item.Content, "Unselected");
                        VisualStateManager.GoToState(item, "Unselected");
                    }
                }
            });
        }

        private Frame CreateDisplayComponentForItem(object item)
        {
            return ExecuteFunction<Frame>(nameof(CreateDisplayComponentForItem), () =>
            {
                // Colours come from the application's resources, while the two styles come from
                // this view's own Resources; a missing key in either makes the indexer throw.
                var resources = Application.Current.Resources;
                Frame displayButton = new Frame()
                {
                    HasShadow = false,
                    Padding = 0,
                    Margin = 0,
                    CornerRadius = 5.0f,
                    HeightRequest = 48,
                    Style = (Style)Resources["VSMFrameState"],
                    BackgroundColor = (Color)resources["SegmentUnselectedBackgroundColor"],
                    BorderColor = (Color)resources["SegmentUnselectedBorderColor"],
                    GestureRecognizers =
                    {
                        new TapGestureRecognizer()
                        {
                            // The parameter is the original item, not its label text, so
                            // SelectedItem keeps the item's own type and reference.
                            Command = ChooseItemCommand,
                            CommandParameter = item
                        }
                    },
                    Content = new Label { 
                        Text = item?.ToString(),
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        FontSize = 16,
                        Style = (Style) Resources["VSMLabelState"],
                        FontFamily = "QuicksandBold",
                        TextColor = (Color)resources["ButtonListNoOptionSelectedTextColor"]
                    }
                };

                return displayButton;
            });
        }
    }
}
