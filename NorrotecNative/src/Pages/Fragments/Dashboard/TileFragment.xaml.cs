/*
 * A dashboard tile view hands its Tile, when tapped, to the game board view model along with two
 * animation callbacks. One callback raises the tile above its siblings, grows it and may rotate it
 * out. The other shrinks it back, undoes the rotation and fades its background to the tile colour.
 * Both run for 350 ms at about 60 frames per second, add extra animations from the dashboard's
 * visual, and return a task that completes when the animation finishes. The points animation is
 * built separately and returned uncommitted for a caller to run.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.ComponentModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Norrotec.SDK.Models;

using Norrotec.Native.Elements;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[DesignTimeVisible(true)]
	public partial class TileFragment : BaseContentView
	{
		public static readonly BindableProperty TileProperty = BindableProperty.Create("Tile", typeof(Tile), typeof(TileFragment), null);

		public static readonly BindableProperty GameBoardProperty = BindableProperty.Create("GameBoard", typeof(GameBoardViewModel), typeof(TileFragment), null);

		public static readonly BindableProperty DashboardProperty = BindableProperty.Create("Dashboard", typeof(DashboardViewModel), typeof(TileFragment), null);

		public TileFragment() : base("TileFragment")
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gives callers the background box view from the XAML, the same one AnimateBackIn
		/// recolours.
		/// </summary>
		public BoxView BoxView {
			get { return bvBack; }
		}

		public Tile Tile
		{
			get { return (Tile)GetValue(TileProperty); }
			set { SetValue(TileProperty, value); }
		}

		public GameBoardViewModel GameBoard {
			get { return (GameBoardViewModel)GetValue(GameBoardProperty); }
			set { SetValue(GameBoardProperty, value);}
		}

		public DashboardViewModel Dashboard {
			get { return (DashboardViewModel)GetValue(DashboardProperty); }
			set { SetValue(DashboardProperty, value);}
		}

		void Fragment_Tapped(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(Fragment_Tapped), () =>
			{
				// GameBoard must be set before a tap, since it is used without a null check; the
				// view model decides when each callback runs.
				GameBoard.OpenTile(Tile, AnimateBackIn, AnimateOut);
			});
		}

		Task AnimateBackIn(MissionSlimEx mission)
		{
			return ExecuteFunction(nameof(AnimateBackIn), () =>
			{
				// Integer division gives 16 ms per frame.
				var framerate = (uint)(1000 / 60);
				var durationTime = 350u;

				var completionSource = new TaskCompletionSource<bool>();

				var animation = new Animation();

				// The callbacks hold only weak references, so they skip the update if the view has
				// been collected.
				var animationReference = new WeakReference<TileFragment>(this);
				if (mission.mission_kind == MissionKind.HorizontalSwipe)
				{
					Action<double> callback = target => {
						if (animationReference.TryGetTarget(out TileFragment button))
							button.Rotation = target;};

					// Only horizontal-swipe missions rotate, going from the current angle back to
					// 0, which undoes the 90 degrees set by AnimateOut.
					animation.Add(0, 1f, new Animation(callback, Rotation, 0, Easing.Linear));
				}

				Action<double> fragmentCallback = target => {
					if (animationReference.TryGetTarget(out TileFragment button))
						button.Scale = target;};
				
				// Scales from the current value to 1, for example from 9 after AnimateOut.
				animation.Add(0, 1f, new Animation(fragmentCallback, Scale, 1f, Easing.Linear));

				var backReference = new WeakReference<BoxView>(bvBack);
				// The start and end colours are captured once; each channel is interpolated
				// linearly, so at target 0.5 a red of 0 moving to 1 becomes 0.5.
				var fromColor = bvBack.BackgroundColor;
				var toColor = Tile.Color;
				Action<double> backCallback = target =>
				{
					if (backReference.TryGetTarget(out BoxView back))
						back.BackgroundColor = Color.FromRgba(
							fromColor.R + (target * (toColor.R - fromColor.R)),
							fromColor.G + (target * (toColor.G - fromColor.G)),
							fromColor.B + (target * (toColor.B - fromColor.B)),
							fromColor.A + (target * (toColor.A - fromColor.A)));
				};

				animation.Add(0, 1f, new Animation(backCallback, 0, 1f, Easing.Linear));

				// A null dashboard or visual adds nothing; otherwise each returned animation spans
				// the whole run.
				var animations = Dashboard?.Visual?.AnimateCloseTile(durationTime);
				if (animations != null)
					foreach (var unused in animations)
						animation.Add(0, 1f, unused);

				// The finish callback passes the completion flag to the task, which is how the
				// awaiting caller resumes.
				animation.Commit (this, nameof(TileFragment), framerate, durationTime, null, (f, result) => { completionSource.SetResult(result); return; });

				return completionSource.Task;
			});
		}

		public Animation CreateTilePointsAnimation(Int32 points)
		{
			return ExecuteFunction(nameof(CreateTilePointsAnimation), () =>
			{
				var pointReference = new WeakReference<Label>(lblPointValue);
				// Resets the label to invisible at the tile's current scale, showing the given
				// points.
				if (pointReference.TryGetTarget(out Label pointLabel))
				{
					pointLabel.Opacity = 0;
					pointLabel.Scale = Scale;
					pointLabel.Text = points.ToString();
				}

				var animation = new Animation();
				Action<double> showCallback = target => {
					if (pointReference.TryGetTarget(out Label label))
						label.Opacity = target;};

				// Timeline: fade in from 0.3 to 1 over the first 60%, double in size from 30% to
				// 70%, then fade out over the last 30%.
				animation.Add(0, 0.6, new Animation(showCallback, 0.3, 1f, Easing.Linear));

				Action<double> hideCallback = target => {
					if (pointReference.TryGetTarget(out Label label))
						label.Opacity = target;};

				// The fade-out starts from the tile's own opacity at build time, not the label's.
				animation.Add(0.7, 1, new Animation(hideCallback, Opacity, 0, Easing.Linear));

				Action<double> scaleCallback = target => {
					if (pointReference.TryGetTarget(out Label label))
						label.Scale = target;};

				// Scale here is the tile's scale, so a tile at 1 takes its label from 1 to 2.
				animation.Add(0.3, 0.7, new Animation(scaleCallback, Scale, Scale * 2f, Easing.Linear));

				return animation;
			});
		}

		Task AnimateOut(MissionSlimEx mission)
		{
			return ExecuteFunction(nameof(AnimateOut), () =>
			{
				var framerate = (uint)(1000 / 60);
				var durationTime = 350u;

				(Parent as Grid).RaiseChild(this);

				var completionSource = new TaskCompletionSource<bool>();
				var animation = new Animation();

				var animationReference = new WeakReference<TileFragment>(this);
				if (mission.mission_kind == MissionKind.HorizontalSwipe)
				{
					Action<double> callback = target => {
						if (animationReference.TryGetTarget(out TileFragment button))
							button.Rotation = target;};

					animation.Add(0, 1f, new Animation(callback, Rotation, 90, Easing.Linear));
				}

				Action<double> fragmentCallback = target => {
					if (animationReference.TryGetTarget(out TileFragment button))
						button.Scale = target;};
				// Grows to nine times the size over the full 350 ms.
				animation.Add(0, 1f, new Animation(fragmentCallback, Scale, 9f, Easing.Linear));


				var animations = Dashboard?.Visual?.AnimateOpenTile(durationTime);
				if (animations != null)
					foreach (var unused in animations)
						animation.Add(0, 0.6, unused);

				animation.Commit (this, nameof(TileFragment), framerate, durationTime, null, (f, result) => { completionSource.SetResult(result); return; });

				return completionSource.Task;
			});
		}
	}
}
