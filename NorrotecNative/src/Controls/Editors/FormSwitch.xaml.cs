/*
 * Displays a title, a description and an on/off switch image, and keeps them in step with three
 * bindable properties. Changes to FormTitle and FormDescription are copied into their labels by
 * OnPropertyChanged. Toggle flips IsItemSelected, and the resulting change notification calls
 * ApplyVisuals to swap the switch image. Each step runs inside the base class's ExecuteMethod.
 */
using Norrotec.Native.Elements;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormSwitch : BaseContentView
    {
        public FormSwitch() : base(nameof(FormSwitch))
        {
            // Creates lblTitle, lblDescription and imgSwitch, which OnPropertyChanged and
            // ApplyVisuals write to.
            InitializeComponent();
        }

        #region BindableProperty implementation

        public static readonly BindableProperty FormTitleProperty =
            BindableProperty.Create(nameof(FormTitle), typeof(string), typeof(FormSwitch), "", BindingMode.TwoWay);

        public string FormTitle
        {
            get => GetValue(FormTitleProperty) as string;
            set => SetValue(FormTitleProperty, value);
        }

        public static readonly BindableProperty FormDescriptionProperty =
            BindableProperty.Create(nameof(FormDescription), typeof(string), typeof(FormSwitch), "", BindingMode.TwoWay);

        public string FormDescription
        {
            get => GetValue(FormDescriptionProperty) as string;
            set => SetValue(FormDescriptionProperty, value);
        }

        /// <summary>
        /// TwoWay by default, so a value flipped by Toggle is written back to a bound source.
        /// Because the default is false, nothing redraws until the value first changes.
        /// </summary>
        public static readonly BindableProperty IsItemSelectedProperty =
            BindableProperty.Create(nameof(IsItemSelected), typeof(bool), typeof(FormSwitch), false, BindingMode.TwoWay);

        public bool IsItemSelected
        {
            get => (bool)GetValue(IsItemSelectedProperty);
            set => SetValue(IsItemSelectedProperty, value);
        }

        #endregion

        /// <summary>
        /// Runs the base notification first, then updates only the control that matches the changed
        /// property. Any other property name falls through unchanged.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);

                switch (propertyName)
                {
                    case (nameof(FormTitle)):
                        lblTitle.Text = FormTitle;
                        break;
                    case (nameof(FormDescription)):
                        lblDescription.Text = FormDescription;
                        break;
                    case (nameof(IsItemSelected)):
                        ApplyVisuals();
                        break;
                }
            });
        }

        #region Command Handling

        /// <summary>
        /// Setting the value through the property raises OnPropertyChanged, which redraws the
        /// switch. For example, false becomes true and the on image appears.
        /// </summary>
        void Toggle(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(Toggle), () =>
            {
                IsItemSelected = !IsItemSelected;
            });
        }

        #endregion

        /// <summary>
        /// Within this class it is called only when IsItemSelected changes. It picks one of two
        /// embedded SVG resources from the current state.
        /// </summary>
        protected void ApplyVisuals()
        {
            ExecuteMethod(nameof(ApplyVisuals), () =>
            {
                if (IsItemSelected)
                    imgSwitch.Source = "resource://Norrotec.Native.SVG.editor.switch_on.svg";
                else
                    imgSwitch.Source = "resource://Norrotec.Native.SVG.editor.switch_off.svg";
            });
        }
    }
}
