using Xamarin.Forms;

using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native.Controls.Buttons
{
	public class AppleSignInButton : Button
	{
		public AppleSignInButtonStyle ButtonStyle { get; set; }

		public AppleSignInButton () : base()
		{
			InitializeUI();
		}
		/// <summary>
		/// The colours are set from whatever value ButtonStyle holds when this runs, and this runs
		/// from the constructor.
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
