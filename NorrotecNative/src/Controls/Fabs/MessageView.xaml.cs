/*
 * Shows a message string next to an icon chosen from MessageViewIconKind. Setting Icon raises
 * OnPropertyChanged, which calls ApplyMessageIcon to swap the icon's image source; the constructor
 * calls it once for the starting value. Both methods run their bodies through the base class's
 * ExecuteMethod.
 */
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class MessageView : Elements.BaseContentView
	{
        /// <summary>
        /// Two-way binding, so changes to Message made on the view are written back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(string), typeof(MessageView), null, BindingMode.TwoWay);

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(MessageViewIconKind), typeof(MessageView), null, BindingMode.TwoWay);

        public MessageViewIconKind Icon
        {
            get => (MessageViewIconKind)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public MessageView () : base("MessageView")
		{
			InitializeComponent ();

            // Runs after InitializeComponent, because messageIcon only exists once the XAML has
            // loaded.
            ApplyMessageIcon();
		}

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod("OnPropertyChanged", () =>
            {
                base.OnPropertyChanged(propertyName);

                // Only Icon changes pick a new image; the base call still handles every other
                // property.
                if (propertyName == IconProperty.PropertyName)
                {
                    ApplyMessageIcon();
                }
            });
        }

        protected void ApplyMessageIcon()
        {
            ExecuteMethod("ApplyMessageIcon", () =>
            {
                // Icon kinds other than these two leave Source as it was, so the previous image
                // stays shown.
                switch (Icon)
                {
                    case MessageViewIconKind.bookmark:
						messageIcon.Source = "resource://Norrotec.Native.SVG.dashboard.bookmark.svg";
                        break;
                    case MessageViewIconKind.checkmark:
						messageIcon.Source = "resource://Norrotec.Native.SVG.dashboard.checkmark.svg";
                        break;
                }
            });
        }
    }
}
