/*
 * Shows a title and subtitle held in two bindable string properties, copying each new value into
 * its label from OnPropertyChanged.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;

namespace Norrotec.Native.Controls.Editors {
	public partial class FormHeader : BaseContentView {
		public FormHeader () : base ("FormHeader") {
			// InitializeComponent creates lblTitle and lblSubTitle, which OnPropertyChanged writes
			// to.
			InitializeComponent ();
		}
		
		/// <summary>
		/// Both properties default to an empty string and bind two-way.
		/// </summary>
		public static readonly BindableProperty HeaderTitleProperty = BindableProperty.Create ("HeaderTitle", typeof (string), typeof (FormHeader), "", BindingMode.TwoWay);
		public static readonly BindableProperty HeaderSubTitleProperty = BindableProperty.Create ("HeaderSubTitle", typeof (string), typeof (FormHeader), "", BindingMode.TwoWay);

		public string HeaderTitle {
			get => (string) GetValue (HeaderTitleProperty);
			set => SetValue (HeaderTitleProperty, value);
		}
		
		public string HeaderSubTitle {
			get => (string) GetValue (HeaderSubTitleProperty);
			set => SetValue (HeaderSubTitleProperty, value);
		}
		
		/// <summary>
		/// The body runs through ExecuteMethod; the base call keeps normal change notification, and
		/// only the two header property names update a label.
		/// </summary>
		protected override void OnPropertyChanged ([CallerMemberName] string propertyName = null) => ExecuteMethod (nameof (OnPropertyChanged), () => {
			base.OnPropertyChanged (propertyName);
			switch (propertyName) {
				case nameof (HeaderTitle):
					lblTitle.Text = HeaderTitle;
					break;
				case nameof (HeaderSubTitle):
					lblSubTitle.Text = HeaderSubTitle;
					break;
			}
		});
	}
}
