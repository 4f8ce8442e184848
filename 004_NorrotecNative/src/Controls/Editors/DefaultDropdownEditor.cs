using Norrotec.Native.Elements;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Norrotec.Native.Controls.Editors
{
    public partial class DefaultDropdownEditor : BaseContentView
    {
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create("LabelText", typeof(string), typeof(DefaultDropdownEditor));

        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create("PlaceholderText", typeof(string), typeof(DefaultDropdownEditor));

        public static readonly BindableProperty IsItemSelectedProperty = BindableProperty.Create("IsItemSelected", typeof(bool), typeof(DefaultDropdownEditor), defaultBindingMode: BindingMode.OneWayToSource);

        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create("ItemSource", typeof(IList), typeof(DefaultDropdownEditor));

        public static readonly BindableProperty ItemDisplayBindingProperty = BindableProperty.Create("ItemDisplayBinding", typeof(BindingBase), typeof(DefaultDropdownEditor));

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(object), typeof(DefaultDropdownEditor), defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty IsErrorVisibleProperty = BindableProperty.Create("IsErrorVisible", typeof(bool), typeof(DefaultDropdownEditor), false);

        public static readonly BindableProperty CustomErrorTextProperty = BindableProperty.Create("CustomErrorText", typeof(string), typeof(DefaultDropdownEditor));

        public static readonly BindableProperty HintTextProperty = BindableProperty.Create("HintText", typeof(string), typeof(DefaultDropdownEditor), string.Empty);

        public static readonly BindableProperty WasTouchedProperty = BindableProperty.Create("WasTouched", typeof(bool), typeof(DefaultDropdownEditor));

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only these properties refresh the picker, labels or look. PlaceholderText and
            // WasTouched do not trigger ApplyVisualState here.
            if (propertyName == LabelTextProperty.PropertyName)
            {
                ApplyVisualState();
            }
            else if (propertyName == ItemSourceProperty.PropertyName)
            {
                // The list is replaced first, then the bound selection is applied again, because
                // the old selection does not carry over to a new list.
                borderLessPicker.ItemsSource = ItemSource;
                if (SelectedItem != null && ItemSource != null)
                {
                    // Matching uses ==, which compares object references here, so the picker only
                    // keeps the selection when the list holds that very instance. An equal copy
                    // yields null and clears it.
                    borderLessPicker.SelectedItem = ItemSource.GetList().FirstOrDefault(x => x == SelectedItem);
                }
            }
            else if (propertyName == ItemDisplayBindingProperty.PropertyName)
            {
                borderLessPicker.ItemDisplayBinding = ItemDisplayBinding;
            }
            else if (propertyName == SelectedItemProperty.PropertyName)
            {
                // With no ItemSource or a null selection the picker is left as it is. A null
                // SelectedItem therefore does not clear the picker here.
                if (ItemSource != null && SelectedItem != null)
                {
                    borderLessPicker.SelectedItem = ItemSource.GetList().FirstOrDefault(x => x == SelectedItem);
                    // Set after SelectedItem so the picker also gets the position. IndexOf gives
                    // -1 when the value is not in ItemSource, so an item missing from the list
                    // clears the picker's index.
                    borderLessPicker.SelectedIndex = ItemSource.IndexOf(SelectedItem);
                }

                // IsItemSelected is OneWayToSource, so this value is pushed back out to the
                // binding source. It tracks only whether the bound value is null, not whether the
                // value is found in ItemSource.
                if (SelectedItem == null)
                {
                    IsItemSelected = false;
                }
                else
                {
                    IsItemSelected = true;
                }
                ApplyVisualState();
            }
            else if (propertyName == CustomErrorTextProperty.PropertyName)
            {
                errorLabel.Text = CustomErrorText;
                ApplyVisualState();
            }
            else if (propertyName == IsErrorVisibleProperty.PropertyName)
            {
                ApplyVisualState();
            }
            else if (propertyName == HintTextProperty.PropertyName)
            {
                hintLabel.Text = HintText;
                ApplyVisualState();
            }

        }
    }
}
