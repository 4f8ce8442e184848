/*
 * Holds the settings for a Facebook login control as bindable properties: the permissions to
 * request, the button's font family and size, and commands for success, error and cancel. The
 * class draws nothing itself and never runs these commands. Each CLR property is a thin wrapper
 * over GetValue and SetValue, so values from code, XAML and bindings all land in the same store.
 */
using Xamarin.Forms;

namespace Norrotec.Native.Controls.Buttons
{
    public class FacebookLoginButton : View
    {
		/// <summary>
		/// The default array is created once, together with the property, so every button that
		/// never sets Permissions returns that same array instance; assign a new array rather than
		/// editing its elements, which would change it for all of them.
		/// </summary>
		public static readonly BindableProperty PermissionsProperty = BindableProperty.Create(propertyName: nameof(Permissions), returnType:typeof(string[]), declaringType: typeof(FacebookLoginButton), defaultValue:new[] { "public_profile", "email" });
		public static readonly BindableProperty ButtonFontFamilyProperty = BindableProperty.Create(propertyName: nameof(ButtonFontFamily), returnType:typeof(string), declaringType: typeof(FacebookLoginButton), defaultValue: default(string));
		/// <summary>
		/// The success and error commands receive a string argument, while the cancel command below
		/// takes none.
		/// </summary>
		public static readonly BindableProperty OnSuccessProperty = BindableProperty.Create(propertyName: nameof(OnSuccess), returnType: typeof(Command<string>), declaringType: typeof(FacebookLoginButton), defaultValue: null);
		public static readonly BindableProperty OnErrorProperty = BindableProperty.Create(propertyName: nameof(OnError), returnType: typeof(Command<string>), declaringType: typeof(FacebookLoginButton), defaultValue: null);
		public static readonly BindableProperty OnCancelProperty = BindableProperty.Create(propertyName: nameof(OnCancel), returnType: typeof(Command), declaringType: typeof(FacebookLoginButton), defaultValue: null);
		public static readonly BindableProperty ButtonFontSizeProperty = BindableProperty.Create(propertyName: nameof(ButtonFontSize), returnType:typeof(int), declaringType: typeof(FacebookLoginButton), defaultValue: null);
		
		public string[] Permissions
		{
			get { return (string[])GetValue(PermissionsProperty); }
			set { SetValue(PermissionsProperty, value); }
		}
		public string ButtonFontFamily
		{
			get { return (string)GetValue(ButtonFontFamilyProperty); }
			set { SetValue(ButtonFontFamilyProperty, value); }
		}
		/// <summary>
		/// Rebuilt on each read from ButtonFontFamily at the default named size, so it is not
		/// bindable and raises no change notification.
		/// </summary>
		public Font ButtonFont
		{
			get { return Font.OfSize(ButtonFontFamily, NamedSize.Default); }
		}
		public Command<string> OnSuccess
		{
			get { return (Command<string>)GetValue(OnSuccessProperty); }
			set { SetValue(OnSuccessProperty, value); }
		}
		public Command<string> OnError
		{
			get { return (Command<string>)GetValue(OnErrorProperty); }
			set { SetValue(OnErrorProperty, value); }
		}
		public Command OnCancel
		{
			get { return (Command)GetValue(OnCancelProperty); }
			set { SetValue(OnCancelProperty, value); }
		}
		public int ButtonFontSize
		{
			get { return (int)GetValue(ButtonFontSizeProperty); }
			set { SetValue(ButtonFontSizeProperty, value); }
		}
	}
}
