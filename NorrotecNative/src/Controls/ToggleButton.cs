/*
 * A Button that shows its IsToggled value through two visual states: ToggledOn sets the background
 * to the application's MediumPurple colour and ToggledOff sets it to transparent. The constructor
 * registers both states in one group. OnParentSet applies the matching state once the button is
 * attached to a parent, and OnPropertyChanged applies it again each time IsToggled changes.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Controls
{
    public class ToggleButton : Button
    {

        public static BindableProperty IsToggledProperty = BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(ToggleButton));
        public bool IsToggled
        {
            get { return (bool)GetValue(IsToggledProperty); }
            set { SetValue(IsToggledProperty, value); }
        }

        public ToggleButton()
        {
            InitializeStates();
        }

        protected override void OnParentSet()
        {
            CoreUtility.ExecuteMethod("ToggleButton.OnParentSet", () =>
            {
                base.OnParentSet();
                // A button that keeps its default IsToggled value never raises a change for it, so
                // without this call it would show neither state's background until it is first
                // toggled.
                VisualStateManager.GoToState(this, IsToggled ? "ToggledOn" : "ToggledOff");
            });
            
        }

        private void InitializeStates()
        {
            CoreUtility.ExecuteMethod("ToggleButton.InitializeStates", () =>
            {
                var group = new VisualStateGroup() { Name = "CustomStates" };
                var toggledOnState = new VisualState() { Name = "ToggledOn" };
                // The colour is read once, at construction, so the MediumPurple key must already
                // be in Application.Current.Resources and hold a Color.
                toggledOnState.Setters.Add(new Setter() { Property = Button.BackgroundColorProperty, Value = (Color)Application.Current.Resources["MediumPurple"] });
                var toggledOffState = new VisualState() { Name = "ToggledOff" };
                toggledOffState.Setters.Add(new Setter() { Property = Button.BackgroundColorProperty, Value = Color.Transparent });

                group.States.Add(toggledOnState);
                group.States.Add(toggledOffState);
                VisualStateManager.GetVisualStateGroups(this).Add(group);
            });
            
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            CoreUtility.ExecuteMethod("ToggleButton.OnPropertyChanged", () =>
            {
                base.OnPropertyChanged(propertyName);
                if (propertyName == IsToggledProperty.PropertyName)
                {
                    VisualStateManager.GoToState(this, IsToggled ? "ToggledOn" : "ToggledOff");
                }
            });
            
        }
    }
}
