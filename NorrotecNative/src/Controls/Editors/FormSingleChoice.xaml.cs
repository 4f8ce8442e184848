/*
 * Shows a titled list of options, with the title and options supplied through two two-way bindable
 * properties. When either property changes, OnPropertyChanged pushes the new value onto the
 * controls named in the XAML. It copies the title into lblTitle and sizes lvItems to the option
 * count, running that work inside the inherited ExecuteMethod.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FormSingleChoice : BaseContentView
	{
		public static readonly BindableProperty FormTitleProperty =
			BindableProperty.Create(nameof(FormTitle), typeof(string),
				typeof(FormSingleChoice), string.Empty, BindingMode.TwoWay);

		public static readonly BindableProperty OptionListProperty =
			BindableProperty.Create(nameof(OptionList), typeof(System.Collections.ObjectModel.ObservableCollection<Norrotec.Native.Models.EditorListItem>),
				typeof(FormSingleChoice), default(System.Collections.ObjectModel.ObservableCollection<Norrotec.Native.Models.EditorListItem>), BindingMode.TwoWay);

		public string FormTitle
		{
			get { return (string) GetValue(FormTitleProperty); }
			set { SetValue(FormTitleProperty, value); }
		}

		public System.Collections.ObjectModel.ObservableCollection<Norrotec.Native.Models.EditorListItem> OptionList
		{
			get { return (System.Collections.ObjectModel.ObservableCollection<Norrotec.Native.Models.EditorListItem>) GetValue(OptionListProperty); }
			set { SetValue(OptionListProperty, value); }
		}

		public FormSingleChoice() : base("FormSingleChoice")
		{
			InitializeComponent();
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			ExecuteMethod(nameof(OnPropertyChanged), () =>
			{
				base.OnPropertyChanged(propertyName);

				// The property name comes from the base notification, so only FormTitle and
				// OptionList changes reach the controls; other names fall through.
				switch (propertyName)
				{
					case nameof(FormTitle):
						lblTitle.Text = FormTitle;
                        break;
					case nameof(OptionList):
					{
						// Each option gets 60 units of height, so three items give a HeightRequest
						// of 180.
						lvItems.HeightRequest = OptionList.Count * 60;
						break;
					}
				}
			}, null, false);
		}
	}
}
