/*
 * Builds the three-column header row of the referrals table in code rather than markup. Each cell
 * is a bordered panel holding a centred white label whose text is bound to TableColumn1,
 * TableColumn2 or TableColumn3. All colours come from GetResourceColor, which checks the page's
 * resources before the application's.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Pages.Referrals;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Color = Xamarin.Forms.Color;

namespace Norrotec.Native.Pages.Referrals
{
	public partial class FriendReferralsPage : BaseContentPage
	{
		private Color GetResourceColor(string key)
		{
			// Page resources take precedence, so a page-level entry overrides an application-wide
			// key of the same name.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return (Color)value;

			// The cast assumes the stored value is a Color, and the application dictionary must
			// hold the key when the page does not.
			return (Color)Application.Current.Resources[key];
		}

		private object LoadHeaderTemplate()
		{
			// The column widths 158 + 87 + 98 add up to exactly 343, the width the grid requests,
			// so the cells fill the row without gaps.
			var headerGrid = new Grid
			{
				StyleId = "headerGrid",
				RowSpacing = 0,
				ColumnSpacing = 0,
				WidthRequest = 343,
				HeightRequest = 28,
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = 158 },
					new ColumnDefinition { Width = 87 },
					new ColumnDefinition { Width = 98 }
				}
			};
			headerGrid.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: RelativeBindingSource.Self));

			var column1View = new PancakeView
			{
				BackgroundColor = GetResourceColor("MediumPurple"),
				Padding = new Thickness(0),
				CornerRadius = new CornerRadius(10, 0, 0, 0),
				Border = new Border { Thickness = 1, Color = GetResourceColor("PancakeViewBorder") }
			};
			Grid.SetRow(column1View, 0);
			Grid.SetColumn(column1View, 0);

			var column1Label = new Label
			{
				FontSize = 12,
				Margin = new Thickness(1),
				FontFamily = "QuicksandSemiBold",
				HorizontalOptions = LayoutOptions.Fill,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Fill,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Color.White
			};
			// The label inherits the grid's binding context, so this path resolves against that
			// object.
			column1Label.SetBinding(Label.TextProperty, "TableColumn1");
			column1View.Content = column1Label;
			headerGrid.Children.Add(column1View);

			var column2View = new PancakeView
			{
				Padding = new Thickness(0),
				CornerRadius = new CornerRadius(0),
				BackgroundColor = GetResourceColor("MediumPurple"),
				Border = new Border { Thickness = 1, Color = GetResourceColor("PancakeViewBorder") }
			};
			Grid.SetRow(column2View, 0);
			Grid.SetColumn(column2View, 1);

			var column2Label = new Label
			{
				FontSize = 12,
				HorizontalOptions = LayoutOptions.Fill,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Fill,
				FontFamily = "QuicksandSemiBold",
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Color.White
			};
			column2Label.SetBinding(Label.TextProperty, "TableColumn2");
			// The middle label's background follows whatever colour is later set on the grid,
			// drawn over the panel's own colour.
			column2Label.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor", source: headerGrid));
			column2View.Content = column2Label;
			headerGrid.Children.Add(column2View);

			var column3View = new PancakeView
			{
				Padding = new Thickness(0),
				CornerRadius = new CornerRadius(0, 10, 0, 0),
				BackgroundColor = GetResourceColor("MediumPurple"),
				Border = new Border { Thickness = 1, Color = GetResourceColor("PancakeViewBorder") }
			};
			Grid.SetRow(column3View, 0);
			Grid.SetColumn(column3View, 2);

			var column3Label = new Label
			{
				FontSize = 12,
				HorizontalOptions = LayoutOptions.Fill,
				FontFamily = "QuicksandSemiBold",
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Fill,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Color.White
			};
			column3Label.SetBinding(Label.TextProperty, "TableColumn3");
			column3View.Content = column3Label;
			headerGrid.Children.Add(column3View);

			// The result is typed as object, so callers receive the grid without its concrete
			// type.
			return headerGrid;
		}
	}
}
