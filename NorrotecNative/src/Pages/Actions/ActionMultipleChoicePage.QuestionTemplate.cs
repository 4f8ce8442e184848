/*
 * Builds in code the header for the page's question list: a padded stack tinted by the item's
 * ActionColor, holding the question's formatted text and a preroll link. The link takes its data
 * from actionMultipleChoice's ViewModel instead of the list item.
 */
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ActionMultipleChoicePage : SVGContentPage
	{
		private DataTemplate CreateQuestionHeaderTemplate ()
		{
			// The template calls CreateQuestionHeader for each header it makes, so no two headers
			// share views.
			return new DataTemplate (CreateQuestionHeader);
		}

		private View CreateQuestionHeader ()
		{
			var header = new StackLayout {
				Spacing = 0,
				HorizontalOptions = LayoutOptions.Fill,
				Padding = new Thickness (16, 16, 16, 16)
			};
			header.SetBinding (VisualElement.BackgroundColorProperty, "ActionColor");

			var question = new Label {
				Style = FindStyle ("MissionQuestion"),
				HorizontalOptions = LayoutOptions.Fill,
				Margin = new Thickness (0, 0, 0, 16)
			};
			question.SetBinding (Label.FormattedTextProperty, "FormattedText");
			header.Children.Add (question);

			var prerollLink = new ViewLink {
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.Start,
				Margin = new Thickness (0, 16, 0, 0)
			};
			prerollLink.SetBinding (ViewLink.DisplayTypeProperty, "PrerollDisplayType");
			prerollLink.SetBinding (ViewLink.CommandProperty, "PrerollTappedCommand");
			prerollLink.SetBinding (ViewLink.IsLinkVisibleProperty, "IsPrerollVisible");
			// Setting this BindingContext makes the link's three bindings above read from the
			// ViewModel of actionMultipleChoice rather than the header's item.
			prerollLink.SetBinding (BindableObject.BindingContextProperty, new Binding ("ViewModel", source: actionMultipleChoice));
			header.Children.Add (prerollLink);

			return header;
		}

		/// <summary>
		/// Checks the page's resources first, then the application's; a missing key or a non-Style
		/// value gives null.
		/// </summary>
		private Style FindStyle (string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value as Style;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value as Style;
			return null;
		}
	}
}
