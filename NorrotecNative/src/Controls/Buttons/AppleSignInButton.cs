using Xamarin.Forms;

using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native.Controls.Buttons
{
	public class AppleSignInButton : Button
	{
		AppleSignInButtonStyle _buttonStyle;
		public AppleSignInButtonStyle ButtonStyle
		{
			get { return _buttonStyle; }
			set { _buttonStyle = value; InitializeUI(); }
		}

		public AppleSignInButton () : base()
		{
			InitializeUI();
		}
		/// <summary>
		/// The colours are set from whatever value ButtonStyle holds when this runs, and this runs
		/// from the constructor and whenever ButtonStyle is set.
		/// </summary>
		void InitializeUI()
		{
			CoreUtility.ExecuteMethod($"{ nameof(AppleSignInButton) }.{ nameof(InitializeUI) }", ()=>
			{
				// Every style draws a 1-unit border. For White the border matches the background,
				// and for WhiteOutline it is black.
				BorderWidth = 1;
				switch (ButtonStyle)
				{
					case AppleSignInButtonStyle.Black:
						BackgroundColor = Color.Black;
						TextColor = Color.White;
						BorderColor = Color.Black;
						break;
					case AppleSignInButtonStyle.White:
						BackgroundColor = Color.White;
						TextColor = Color.Black;
						BorderColor = Color.White;
						break;
					case AppleSignInButtonStyle.WhiteOutline:
						BackgroundColor = Color.White;
						TextColor = Color.Black;
						BorderColor = Color.Black;
						break;
				} 
			});
		}
	}
}
