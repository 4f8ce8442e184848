/*
 * A radio-style option row for a single-choice form: the Toggle event handler flips
 * IsItemSelected, and property-change notifications carry that value to the radio icon and the
 * description text to its label. Each handler runs inside the base view's ExecuteMethod, with its
 * own name passed in.
 */
using System;
using System.Runtime.CompilerServices;

using Xamarin.Forms;


namespace Norrotec.Native.Controls.Editors
{
	public partial class FormSingleChoiceItem : Elements.BaseContentView
	{
		/// <summary>
		/// Default is false; with TwoWay the control's value flows out to the bound view model when
		/// toggled here, and source changes reach the icon as well.
		/// </summary>
		public static readonly BindableProperty IsItemSelectedProperty = BindableProperty.Create(nameof(IsItemSelected), typeof(bool), typeof(FormSingleChoiceItem), false, BindingMode.TwoWay);
		/// <summary>
		/// Unlike IsItemSelected, this property uses the default binding mode.
		/// </summary>
		public static readonly BindableProperty ItemDescriptionProperty = BindableProperty.Create(nameof(ItemDescription), typeof(string), typeof(FormSingleChoiceItem), string.Empty);

		public FormSingleChoiceItem() : base(nameof(FormSingleChoiceItem))
		{
			InitializeComponent();
		}

		public bool IsItemSelected
		{
			get => (bool)GetValue(IsItemSelectedProperty);
			set => SetValue(IsItemSelectedProperty, value);
		}


		public string ItemDescription
		{
			get => (string)GetValue(ItemDescriptionProperty);
			set => SetValue(ItemDescriptionProperty, value);
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			ExecuteMethod(nameof(OnPropertyChanged), () =>
			{
				// The base call runs first, so the standard change notification still goes out
				// before the control reacts.
				base.OnPropertyChanged(propertyName);

				switch (propertyName)
				{
					case nameof(IsItemSelected):
						ApplyVisuals();
						break;
					case nameof(ItemDescription):
						lblDescription.Text = ItemDescription;
						break;
				}
			});
		}

		protected void ApplyVisuals()
		{
			ExecuteMethod(nameof(ApplyVisuals), () =>
			{
				// True shows the selected radio image, and false shows the deselected one.
				if (IsItemSelected)
					imgRadioOption.Source = "resource://Norrotec.Native.SVG.actions.multiplechoice.radio_selected.svg";
				else
					imgRadioOption.Source = "resource://Norrotec.Native.SVG.actions.multiplechoice.radio_deselected.svg";
			});
		}

		private void Toggle(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(Toggle), () =>
			{
				// Setting through the property triggers OnPropertyChanged, which redraws the icon.
				// A second call turns the option back off.
				IsItemSelected = !IsItemSelected;
			});
		}
	}
}
