/*
 * Shows a title and a description in two XAML labels; both are two-way bindable strings that
 * default to empty. When either property changes, the property-changed override copies its new
 * value into the matching label, inside the base class's ExecuteMethod wrapper.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FormText : BaseContentView
	{
		public static readonly BindableProperty FormDescriptionProperty = BindableProperty.Create(
			nameof(FormDescription), typeof(string), typeof(FormText), string.Empty, BindingMode.TwoWay);

		public static readonly BindableProperty FormTitleProperty = BindableProperty.Create(nameof(FormTitle),
			typeof(string), typeof(FormText), string.Empty, BindingMode.TwoWay);

		public FormText() : base(nameof(FormText))
		{
			// This creates the lblTitle and lblDescription fields that the change handler writes
			// to.
			InitializeComponent();
		}

		public string FormDescription
		{
			get => (string) GetValue(FormDescriptionProperty);
			set => SetValue(FormDescriptionProperty, value);
		}

		public string FormTitle
		{
			get => (string) GetValue(FormTitleProperty);
			set => SetValue(FormTitleProperty, value);
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			ExecuteMethod(nameof(OnPropertyChanged), () =>
			{
				base.OnPropertyChanged(propertyName);
				// Only these two names update a label; every other property change stops after the
				// base call.
				switch (propertyName)
				{
					case nameof(FormTitle):
						lblTitle.Text = FormTitle;
						break;
					case nameof(FormDescription):
						lblDescription.Text = FormDescription;
						break;
				}
			});
		}
	}
}
