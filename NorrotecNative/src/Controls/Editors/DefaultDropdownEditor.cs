/*
 * Registers the bindable properties of a dropdown editor: label, placeholder, hint and error text,
 * the item list and how each item is displayed, the selected item, and selection, error and
 * touched flags.
 */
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

        /// <summary>
        /// With OneWayToSource by default, the control pushes this flag out to the bound source,
        /// and the source never sets it.
        /// </summary>
        public static readonly BindableProperty IsItemSelectedProperty = BindableProperty.Create("IsItemSelected", typeof(bool), typeof(DefaultDropdownEditor), defaultBindingMode: BindingMode.OneWayToSource);

        /// <summary>
        /// Typed as the non-generic IList, so any list of items can be bound.
        /// </summary>
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create("ItemSource", typeof(IList), typeof(DefaultDropdownEditor));

        public static readonly BindableProperty ItemDisplayBindingProperty = BindableProperty.Create("ItemDisplayBinding", typeof(BindingBase), typeof(DefaultDropdownEditor));

        /// <summary>
        /// TwoWay by default, so the selection flows both to and from the bound source.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(object), typeof(DefaultDropdownEditor), defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty IsErrorVisibleProperty = BindableProperty.Create("IsErrorVisible", typeof(bool), typeof(DefaultDropdownEditor), false);

        public static readonly BindableProperty CustomErrorTextProperty = BindableProperty.Create("CustomErrorText", typeof(string), typeof(DefaultDropdownEditor));

        /// <summary>
        /// Defaults to an empty string, while the other text properties default to null.
        /// </summary>
        public static readonly BindableProperty HintTextProperty = BindableProperty.Create("HintText", typeof(string), typeof(DefaultDropdownEditor), string.Empty);

        /// <summary>
        /// With no default given, this starts as false, the bool default.
        /// </summary>
        public static readonly BindableProperty WasTouchedProperty = BindableProperty.Create("WasTouched", typeof(bool), typeof(DefaultDropdownEditor));
    }
}
