/*
 * Builds one row of the friend-referrals table as a fixed-width, three-column grid showing email
 * with an optional joined line, approval status and points. Row text is bound by relative paths,
 * so the row shows whichever item becomes its BindingContext, except the joined prefix, which is
 * bound to this page. Every cell takes its background from the grid's BackgroundColor, so
 * recoloring the grid recolors the whole row.
 */
using System;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Referrals
{
	public partial class FriendReferralsPage : BaseContentPage
	{
		/// <summary>
		/// Checks the page's own dictionary first and falls back to the application dictionary when
		/// the page has none or lacks the key; callers cast the result, so a value of another type
		/// fails at the cast.
		/// </summary>
		private object FindResource (string key)
		{
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			return Application.Current.Resources [key];
		}

		/// <summary>
		/// Each call builds a new, unshared row; it is returned as object, but the value is always
		/// the Grid built here.
		/// </summary>
		private object CreateReferralRow ()
		{
			// Column widths 158 + 87 + 98 add up to 343, the WidthRequest, so the three cells fill
			// the row exactly.
			var grid = new Grid {
				StyleId = "grid",
				RowSpacing = 0,
				ColumnSpacing = 0,
				WidthRequest = 343,
				BackgroundColor = (Color)FindResource ("DarkBlue"),
				ColumnDefinitions = new ColumnDefinitionCollection {
					new ColumnDefinition { Width = new GridLength (158) },
					new ColumnDefinition { Width = new GridLength (87) },
					new ColumnDefinition { Width = new GridLength (98) }
				},
				HeightRequest = 65
			};

			var emailLabel = new Label {
				FontSize = 12,
				FontFamily = "QuicksandSemiBold",
				HorizontalOptions = LayoutOptions.Fill,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Color.White
			};
			emailLabel.SetBinding (Label.TextProperty, "Email");

			var joinedSpan = new Span ();
			// The explicit source makes this span read the page's ViewModel rather than the row
			// item, so every row shows the same prefix.
			joinedSpan.SetBinding (Span.TextProperty, new Binding ("ViewModel.Joined", source: this));
			var rewardedDateSpan = new Span ();
			// The " {0}" format puts a space before the date, so the two spans read as prefix then
			// date.
			rewardedDateSpan.SetBinding (Span.TextProperty, new Binding ("DetailInfo.FormattedRewardedDate", stringFormat: " {0}"));

			var joinedLabel = new Label {
				FontSize = 12,
				FontFamily = "QuicksandMedium",
				HorizontalOptions = LayoutOptions.Fill,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Start,
				VerticalTextAlignment = TextAlignment.Start,
				TextColor = Color.White
			};
			// When DetailInfo.HasJoined is false, the whole joined line, prefix and date, is
			// hidden, leaving only the email.
			joinedLabel.SetBinding (VisualElement.IsVisibleProperty, "DetailInfo.HasJoined");
			var formattedText = new FormattedString ();
			formattedText.Spans.Add (joinedSpan);
			formattedText.Spans.Add (rewardedDateSpan);
			joinedLabel.FormattedText = formattedText;

			var emailStack = new StackLayout {
				Spacing = 0,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// Binding to the grid rather than copying its color means a later change of the grid's
			// BackgroundColor reaches this stack; the status and points labels use the same
			// binding.
			emailStack.SetBinding (VisualElement.BackgroundColorProperty, new Binding ("BackgroundColor", source: grid));
			emailStack.Children.Add (emailLabel);
			emailStack.Children.Add (joinedLabel);

			var emailCell = new PancakeView {
				Border = new Border {
					Thickness = 1,
					Color = (Color)FindResource ("TableRowPancakeViewBorder")
				},
				Content = emailStack
			};
			// Each cell sits in row 0 at column 0, 1 or 2, matching the three column definitions.
			Grid.SetRow (emailCell, 0);
			Grid.SetColumn (emailCell, 0);
			grid.Children.Add (emailCell);

			var statusLabel = new Label {
				FontSize = 12,
				HorizontalOptions = LayoutOptions.Fill,
				FontFamily = "QuicksandSemiBold",
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Fill,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Color.White
			};
			statusLabel.SetBinding (Label.TextProperty, "DetailInfo.ApprovalStatusText");
			statusLabel.SetBinding (VisualElement.BackgroundColorProperty, new Binding ("BackgroundColor", source: grid));

			var statusCell = new PancakeView {
				Border = new Border {
					Thickness = 1,
					Color = (Color)FindResource ("TableRowPancakeViewBorder")
				},
				Content = statusLabel
			};
			Grid.SetRow (statusCell, 0);
			Grid.SetColumn (statusCell, 1);
			grid.Children.Add (statusCell);

			var pointsLabel = new Label {
				FontSize = 12,
				HorizontalOptions = LayoutOptions.Fill,
				FontFamily = "QuicksandSemiBold",
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Fill,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Color.White
			};
			pointsLabel.SetBinding (Label.TextProperty, "DetailInfo.Points");
			pointsLabel.SetBinding (VisualElement.BackgroundColorProperty, new Binding ("BackgroundColor", source: grid));

			var pointsCell = new PancakeView {
				Border = new Border {
					Thickness = 1,
					Color = (Color)FindResource ("TableRowPancakeViewBorder")
				},
				Content = pointsLabel
			};
			Grid.SetRow (pointsCell, 0);
			Grid.SetColumn (pointsCell, 2);
			grid.Children.Add (pointsCell);

			return grid;
		}
	}
}
