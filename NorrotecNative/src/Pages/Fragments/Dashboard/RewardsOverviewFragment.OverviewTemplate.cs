/*
 * Builds a two-by-two grid of reward cards in code. LoadDataTemplate sizes the grid and calls
 * AddCard once for each cell. Each card stacks an SVG icon, a fixed caption and a label whose text
 * is bound to a PersonaData path. Card styles come from FindStyle, which searches parentValues
 * before application resources, so parentValues should be set before LoadDataTemplate runs.
 */
using Norrotec.Native.Controls;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
	public partial class RewardsOverviewFragment : DashboardFragment
	{
		private sealed partial class RewardsOverviewTemplate
		{
			/// <summary>
			/// Searched in order by FindStyle; when null, only application resources are used.
			/// </summary>
			internal object[] parentValues;

			internal object LoadDataTemplate()
			{
				var grid = new Grid
				{
					HeightRequest = 376,
					ColumnSpacing = 14,
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = GridLength.Star },
						new ColumnDefinition { Width = GridLength.Star }
					},
					RowDefinitions =
					{
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Star }
					},
					RowSpacing = 16,
					Padding = new Thickness(13.5, 0, 13.5, 16)
				};

				// Arguments go column then row, so Current Streak is top right and Longest Streak
				// is bottom left.
				AddCard(grid, 0, 0, "resource://Norrotec.Native.SVG.rewards.star_circle.svg", 36, "Points available", "PersonaData.PointsAvailable");
				AddCard(grid, 1, 0, "resource://Norrotec.Native.SVG.rewards.fire.svg", 27, "Current Streak", "PersonaData.CurrentLoginStreak");
				AddCard(grid, 0, 1, "resource://Norrotec.Native.SVG.rewards.fire.svg", 27, "Longest Streak", "PersonaData.LongestLoginStreak");
				AddCard(grid, 1, 1, "resource://Norrotec.Native.SVG.rewards.bullseye.svg", 39, "Taps collected", "PersonaData.TotalTaps");

				return grid;
			}

			private void AddCard(Grid grid, int column, int row, string icon, double iconWidth, string caption, string valuePath)
			{
				var frame = new Frame { Style = FindStyle("RewardsOverviewCardFrameStyle") };
				Grid.SetColumn(frame, column);
				Grid.SetRow(frame, row);

				var stack = new StackLayout { VerticalOptions = LayoutOptions.Center };

				var image = new SvgImageView();
				image.SetValue(SvgImageView.ImageSourceProperty, icon);
				image.HeightRequest = 36;
				// Height stays 36 for every icon while width varies, as in 27 for the fire icon.
				image.WidthRequest = iconWidth;
				image.HorizontalOptions = LayoutOptions.Center;
				stack.Children.Add(image);

				var captionLabel = new Label
				{
					Text = caption,
					Style = FindStyle("RewardsOverviewCardInfoLabelStyle")
				};
				stack.Children.Add(captionLabel);

				var valueLabel = new Label();
				// The path resolves against the label's binding context, so the text stays empty
				// until that context supplies PersonaData.
				valueLabel.SetBinding(Label.TextProperty, valuePath);
				valueLabel.Style = FindStyle("RewardsOverviewCardDataLabelStyle");
				stack.Children.Add(valueLabel);

				frame.Content = stack;
				grid.Children.Add(frame);
			}

			private Style FindStyle(string key)
			{
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						// The first matching element wins, and entries that are not VisualElements
						// are skipped.
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
							return (Style)value;
					}
				}
				// Fallback when no parent holds the key; the indexer throws if the application
				// lacks it too.
				return (Style)Application.Current.Resources[key];
			}
		}
	}
}
