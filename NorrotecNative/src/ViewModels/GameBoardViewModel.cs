/*
 * Drives a three-by-three board of tiles, each standing for an unstarted mission that the user can
 * open. InitializeTiles reads the tile rows from the local database and reconciles them with
 * freshly fetched unstarted missions. It then exposes them as nine position properties plus row
 * and column arrays for the view. Opening a tile picks a mission, plays the intro and pushes a
 * survey, preroll or action page whose route info carries callbacks back into this class. Those
 * callbacks drop the tiles below a finished tile down its column and persist each animation's end
 * state. When the last tile goes, they advance the swatch and rebuild the board. The database
 * holds the state: after writes, SyncTilesFromDatabase copies rows back onto the UI tiles in
 * AllTiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Realms;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Core;
using Norrotec.Native.Core.AppPreferences;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Modals;
using Norrotec.Native.Pages;
using Norrotec.Native.Pages.Actions;
using Norrotec.Native.Pages.Survey;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Tile = Norrotec.Native.Models.UI.Tile;
using Mission = Norrotec.Native.Models.App.Mission;

namespace Norrotec.Native.ViewModels
{
    /// <summary>
    /// Almost every method is wrapped in ExecuteMethod, ExecuteMethodAsync, ExecuteFunction or
    /// ExecuteMethodOrSkipAsync from the base class, passing its own name.
    /// </summary>
    public class GameBoardViewModel : BaseViewModel
    {
        /// <summary>
        /// Replays one tile's open-and-complete sequence without any user input, using the first
        /// unstarted mission whose mission_kind is not 3.
        /// </summary>
        public class DebugHelper : BaseClass
        {
            public bool SkipTilesFromDatabase { get; set; }

            /// <summary>
            /// Holds the view model passed to the last DebugAnimation call.
            /// </summary>
            private GameBoardViewModel _gameBoardViewModel;

            public DebugHelper() : base("DebugHelper")
            {
            }

            /// <summary>
            /// Runs the intro with that mission, marks the tile complete in the database and on the
            /// UI tile, waits one second, then hands a route info to CloseWithPointsOrMoveToNext as
            /// if an action page had reported completion.
            /// </summary>
            public async Task DebugAnimation(GameBoardViewModel gameBoardViewModel, Tile tile, Func<MissionSlimEx, Task> tileIntro, Func<MissionSlimEx, Task> tileOutro)
            {
                await ExecuteMethodAsync(nameof(DebugAnimation), async () =>
                {
                    _gameBoardViewModel = gameBoardViewModel;
                    // The static ADHOC_DEBUGGING flag is raised for the length of this run and
                    // lowered after the close sequence returns.
                    NorrotecDatabase.ADHOC_DEBUGGING = true;
                    MissionSlimEx mission;
                    using (var database = API.GetDatabase())
                    {
                        // Only the first matching unstarted mission is mapped; the mission
                        // argument to the mapper is null here, as in OpenTile.
                        mission = SDKMapping.ToUIModel(database.GetUnstartedMissions().Where(x => x.mission_kind != 3).FirstOrDefault(), null);
                    }

                    await tileIntro.Invoke(mission);

                    using (var database = API.GetDatabase())
                    {
                        // The completion is written to the database row first and then mirrored on
                        // the UI tile, so a later SyncTilesFromDatabase does not undo it.
                        database.UpdateTile(tile.Position, (Norrotec.Native.Models.App.Tile tle) =>
                        {
                            tle.complete = true;
                        });
                    }
                    tile.Complete = true;

                    await Task.Delay(1000);

                    // Carries the same callback set that OpenAction gives a real action page, so
                    // the close path below behaves as it would for a page.
                    var actionRouteInfo = new ActionRouteInfo
                    {
                        Mission = mission,
                        Tile = tile,
                        ActionColor = tile.Color,
                        TileOutroAction = tileOutro,
                        OnCompleteAction = gameBoardViewModel.CloseWithPointsOrMoveToNext,
                        OnSkipAction = gameBoardViewModel.CloseAndRemoveActionTile,
                        OnCancelAction = gameBoardViewModel.CloseOrMoveToProgress,
                        OnErrorAction = gameBoardViewModel.CloseAndRemoveActionTile
                    };

                    // Called directly rather than through a page. A single-action mission
                    // therefore goes straight to CloseAndRemoveActionTile and the PointsChanged
                    // message.
                    await gameBoardViewModel.CloseWithPointsOrMoveToNext(actionRouteInfo);
                    NorrotecDatabase.ADHOC_DEBUGGING = false;
                });
            }
        }

        /// <summary>
        /// PrepareSwatch runs first so that Swatch is set before InitializeTiles or
        /// InsertInitialTiles read colours from it.
        /// </summary>
        public GameBoardViewModel(INavigation navigation,
                                  IDashboardVisual dashboardVisual) : base(nameof(GameBoardViewModel), navigation, "Dashboard")
        {
            PrepareSwatch();

            DashboardVisual = dashboardVisual;
        }

        /// <summary>
        /// Used only by CloseOrMoveToProgress for its notification animations, through
        /// null-conditional calls.
        /// </summary>
        public IDashboardVisual DashboardVisual { get; set; }

        /// <summary>
        /// Guards InitializeTiles: it becomes true as soon as a run passes the guard. It is reset
        /// to false after the board is cleared, so the next unforced call rebuilds.
        /// </summary>
        private bool _tilesInitialized;
        public bool TilesInitialized
        {
            get => _tilesInitialized;
            set => SetProperty(ref _tilesInitialized, value);
        }

        /// <summary>
        /// The view-side animator. AnimateInitial keeps retrying until it is attached and has
        /// measured its translation distance.
        /// </summary>
        public IGameBoardVisual Visual { get; set; }

        /// <summary>
        /// The active palette, picked by PrepareSwatch. Its tiles array holds hex colour strings
        /// indexed by tile order, and InsertInitialTiles reads indices 0 to 8.
        /// </summary>
        public AppSwatch Swatch { get; set; }

        /// <summary>
        /// Tile1 to Tile9 hold the tiles at positions 1 to 9 in reading order, where position
        /// equals row times three plus column plus one. For example, position 6 is row 1, column 2.
        /// </summary>
        private Tile _tile1;
        public Tile Tile1
        {
            get => _tile1;
            set => SetProperty(ref _tile1, value);
        }

        private Tile _tile2;
        public Tile Tile2
        {
            get => _tile2;
            set => SetProperty(ref _tile2, value);
        }

        private Tile _tile3;
        public Tile Tile3
        {
            get => _tile3;
            set => SetProperty(ref _tile3, value);
        }

        private Tile _tile4;
        public Tile Tile4
        {
            get => _tile4;
            set => SetProperty(ref _tile4, value);
        }

        private Tile _tile5;
        public Tile Tile5
        {
            get => _tile5;
            set => SetProperty(ref _tile5, value);
        }

        private Tile _tile6;
        public Tile Tile6
        {
            get => _tile6;
            set => SetProperty(ref _tile6, value);
        }

        private Tile _tile7;
        public Tile Tile7
        {
            get => _tile7;
            set => SetProperty(ref _tile7, value);
        }

        private Tile _tile8;
        public Tile Tile8
        {
            get => _tile8;
            set => SetProperty(ref _tile8, value);
        }

        private Tile _tile9;
        public Tile Tile9
        {
            get => _tile9;
            set => SetProperty(ref _tile9, value);
        }

        /// <summary>
        /// Columns[c] lists column c top to bottom. The close paths walk it to find the tiles
        /// sitting below a finished tile.
        /// </summary>
        public Tile[][] Columns { get; set; }

        /// <summary>
        /// Rows[r] lists row r left to right. AnimateInitial uses it to stagger how far each row
        /// starts above its resting place.
        /// </summary>
        public Tile[][] Rows { get; set; }

        /// <summary>
        /// The lookup set that SyncTilesFromDatabase and OpenTile search by position. It holds only
        /// tiles with positions 1 to 9.
        /// </summary>
        public Tile[] AllTiles { get; set; }

        /// <summary>
        /// Starts true so the view shows loading until the first InitializeTiles run settles it.
        /// </summary>
        private bool _isLoading = true;
        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        /// <summary>
        /// True only when InitializeTiles found no active tiles and no unstarted missions to fill
        /// the board.
        /// </summary>
        private bool _isEmpty;
        public bool IsEmpty
        {
            get => _isEmpty;
            set => SetProperty(ref _isEmpty, value);
        }

        /// <summary>
        /// True whenever InitializeTiles leaves at least one tile to show.
        /// </summary>
        private bool _hasData;
        public bool HasData
        {
            get => _hasData;
            set => SetProperty(ref _hasData, value);
        }

        /// <summary>
        /// Subscribes to the mission refresh message and tries a first tile initialization each
        /// time the page appears.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();

                // Unsubscribing first keeps repeated appearances from registering
                // OnMissionsRetrieved more than once.
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "MissionsRetrieved");
                MessagingCenter.Subscribe<INorrotecApplication>(this, "MissionsRetrieved", OnMissionsRetrieved);

                // If this is the first time this has happened in the session, initialize tiles. We try
                // to initialize tiles on app launch, but we can't do it in Xamarin start, which means
                // we have to wait for text to appear in the header.
                InitializeTiles(false);

                // Records the screen view after the initialization has been started; the
                // initialization call itself is not awaited.
                this.API.SegmentAnalytics.ScreenView("Dashboard");
            });
        }

        /// <summary>
        /// Stops listening for mission refreshes while the page is hidden, matching the
        /// subscription made in OnAppear.
        /// </summary>
        public override void OnDisappear()
        {
            ExecuteMethod(nameof(OnDisappear), () =>
            {
                base.OnDisappear();

                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "MissionsRetrieved");
            });
        }

        /// <summary>
        /// Runs when the board's tab becomes active again. The full mission fetch is awaited before
        /// the tile initialization.
        /// </summary>
        public Task OnAppearedInTab()
        {
            return ExecuteMethodAsync(nameof(OnAppearedInTab), async () =>
            {
                // This screen may have been on the screen overlay or otherwise paused. Stop the lottie animation
                Visual.StopAnimation();

                TrackScreen();

                // Awaited so the local mission tables are up to date before InitializeTiles reads
                // unstarted missions.
                await API.Application.MissionProtocol.FetchAllMissionsAsync(false, false);

                // Try to initialize the tiles again. This covers the case where minimal state was needed
                // to get to the task list, but the rest of the API calls followed. 
                await InitializeTiles(false);
            });
        }

        /// <summary>
        /// Builds or reconciles the nine tiles. Unless force is true, it runs only while
        /// TilesInitialized is false.
        /// </summary>
        private Task InitializeTiles(bool force)
        {
            return ExecuteMethodOrSkipAsync(nameof(InitializeTiles), async () =>
            {
                LogTrace("InitializeTiles Attempt");
                // An unforced call after a successful run stops here, so repeated OnAppear and tab
                // events do not rebuild the board.
                if (TilesInitialized && !force)
                {
                    return;
                }

                LogTrace("InitializeTiles Running");

                // Set before the first await, so a call arriving during the fetch sees the flag
                // and returns early.
                TilesInitialized = true;
                IsLoading = true;

                // The fetched list is the source of missions used to decide whether the stored
                // tiles are still valid.
                var unstartedMissions = await API.Application.MissionProtocol.FetchNotStartedMissionsAsync(false);

                using (var database = API.GetDatabase())
                {
                    var tiles = _UIMapping.ToUIModel(database.GetAllTiles());
                    // Active tiles are those neither complete nor blank. This count selects the
                    // keep path or the rebuild path below.
                    var currentLocalTilesCount = tiles.Where(x => !x.Complete && !x.Blank).Count();
                    // At most nine missions can be paired with tiles. This list is consumed both
                    // by matching and by the rebuild loop.
                    var tilesNewlyAdded = unstartedMissions.Take(9).ToList();

                    // Update Tiles with the new ones, only if their count has changed. This
                    // covers the scenario for load during backdated data migration scenario
                    if (currentLocalTilesCount > 0)
                    {
                        // We don't want to remove actions at risk, so we replace the tiles
                        // at risk with unstarted new tiles.
                        var tilesToAdd = _UIMapping.ToUIModel(database.GetAllTiles());
                        // Pairs each tile holding a mission id with a fetched mission. If the same
                        // mission is still among the first nine, both drop out of their lists.
                        // Otherwise the tile's mission id is cleared and written to its row.
                        // Example: tiles hold missions 10 and 11 and the fetch returns 11 and 12.
                        // The tile with 11 is paired, the tile with 10 loses its id, and mission
                        // 12 stays unpaired.
                        foreach (var tile in tilesToAdd.Where(x => x.mission_id.HasValue).ToList())
                        {
                            var matchingMission = tilesNewlyAdded.FirstOrDefault(x => x.mission_id == tile.mission_id.Value);
                            if (matchingMission != null)
                            {
                                tilesToAdd.Remove(tile);
                                tilesNewlyAdded.Remove(matchingMission);
                            }
                            else
                            {
                                // Clears the id on the UI tile inside the update so the mapping
                                // writes the cleared value into the row.
                                database.UpdateTile(tile.Position, (tle) =>
                                {
                                    tile.mission_id = null;
                                    _UIMapping.ToAppModel(tile, tle);
                                });
                            }
                        }

                        // We asked for X new tiles, but the X has to match the tiles on drop that were lost.
                        // If there is a mismatch, then we most likely have a corrupted list of missions, or we're at the end
                        // of our tile limits.
                        if (tilesToAdd.Count > tilesNewlyAdded.Count)
                        {
                            // More unpaired tiles than unpaired missions means the board can't be
                            // refilled in place, so the rebuild path runs. tilesToAdd still holds
                            // every tile without an id, blank and complete ones included. Example:
                            // 9 tiles with 2 paired leave 7; against 1 unpaired mission, 7 is
                            // greater than 1, so the board is rebuilt.
                            currentLocalTilesCount = 0;
                        }
                    }

                    // Keep path: the stored tiles stay as they are and only fade back in.
                    if (currentLocalTilesCount > 0)
                    {
                        foreach (var tile in tiles)
                        {
                            // Starts every tile transparent so AnimateInitial can bring the active
                            // ones in from zero opacity.
                            tile.CurrentOpacity = 0;
                        }

                        // Must come before AnimateInitial, which reads Rows.
                        ApplyTilesToSelfIfNeeded(tiles);

                        IsEmpty = false;
                        IsLoading = false;
                        HasData = true;

                        // Not awaited. It schedules its own retries when the view is not yet
                        // ready.
                        AnimateInitial();
                    }
                    else
                    {
                        // The finally block clears IsLoading even if the rebuild throws partway
                        // through.
                        try
                        {
                            // We are out of things to do, and are waiting for more
                            if (tilesNewlyAdded.Count == 0)
                            {
                                // No missions are left: every tile is reset, blanked, hidden and
                                // persisted, and the empty state is shown.
                                IsEmpty = true;
                                HasData = false;
                                foreach (var tile in tiles)
                                {
                                    tile.Reset();
                                    tile.Blank = true;
                                    tile.IsVisible = false;

                                    database.UpdateTile(tile.Position, (tle) =>
                                    {
                                        _UIMapping.ToAppModel(tile, tle);
                                    });
                                }
                            }
                            else
                            {
                                // No tile rows exist yet, as on a first launch, so all nine are
                                // created from the swatch.
                                if (tiles.Count == 0)
                                {
                                    tiles = InsertInitialTiles(database);
                                }

                                // Gives one of the fetched missions to each tile in list order,
                                // and blanks the rest. Only the count is used here: no mission id
                                // is stored, since OpenTile picks the mission when the tile is
                                // opened. Example: four fetched missions make the first four tiles
                                // visible and leave the other five blank.
                                foreach (var tile in tiles)
                                {
                                    tile.Reset();

                                    if (tilesNewlyAdded.Count > 0)
                                    {
                                        tile.IsVisible = true;
                                        tile.CurrentOpacity = 0d;
                                        // The resting state each visible tile settles to: fully
                                        // opaque, with no offset.
                                        tile.TargetOpacity = 1d;
                                        tile.TargetTranslationX = 0d;
                                        tile.TargetTranslationY = 0d;

                                        tilesNewlyAdded.RemoveAt(0);
                                    }
                                    else
                                    {
                                        tile.Blank = true;
                                        tile.IsVisible = false;
                                    }

                                    // Each reset tile is written back so the database matches the
                                    // new board.
                                    database.UpdateTile(tile.Position, (tle) =>
                                    {
                                        _UIMapping.ToAppModel(tile, tle);
                                    });
                                }

                                // ApplyTilesToSelfIfNeeded may keep the existing tile objects, so
                                // the sync then copies the rows just written onto whichever
                                // objects AllTiles holds.
                                ApplyTilesToSelfIfNeeded(tiles);
                                SyncTilesFromDatabase();

                                IsEmpty = false;
                                HasData = true;

                                AnimateInitial();
                            }
                        }
                        finally
                        {
                            IsLoading = false;
                        }
                    }

                    // Sent on both the keep path and the rebuild path.
                    MessagingCenter.Send(API.Application, "ActiveTilesCountChanged");
                }
            });
        }

        /// <summary>
        /// Recolours the board from the current Swatch. Colour i goes to the i-th row in
        /// GetAllTiles order, in the database and on the matching UI tile.
        /// </summary>
        private void ApplySwatch()
        {
            ExecuteMethod(nameof(ApplySwatch), () =>
            {
                using (var database = API.GetDatabase())
                {
                    var allTiles = database.GetAllTiles();

                    for (var i = 0; i < allTiles.Count; i++)
                    {
                        // Rows beyond the number of swatch colours keep their stored colour.
                        if (i >= Swatch.tiles.Length)
                        {
                            continue;
                        }

                        var existingTile = allTiles[i];
                        database.UpdateTile(existingTile.position, (tile) =>
                        {
                            tile.color = Swatch.tiles[i];
                            // Matched by position, because the database order and the AllTiles
                            // order may differ.
                            var uiTile = AllTiles.FirstOrDefault(x => x.Position == tile.position);
                            // A blank colour string leaves the UI tile's colour as it was, while
                            // the row still receives the value.
                            if (uiTile != null && !string.IsNullOrWhiteSpace(tile.color))
                            {
                                uiTile.Color = Color.FromHex(tile.color);
                            }
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Copies every stored tile row onto the UI tile with the same position. Rows with no
        /// matching UI tile are ignored, and AllTiles must already be set by
        /// ApplyTilesToSelfIfNeeded.
        /// </summary>
        private void SyncTilesFromDatabase()
        {
            ExecuteMethod(nameof(SyncTilesFromDatabase), () =>
            {
                using (var database = API.GetDatabase())
                {
                    var allTiles = database.GetAllTiles();
                    foreach (var tile in allTiles)
                    {
                        var uiTile = AllTiles.FirstOrDefault(x => tile.position == x.Position);
                        if (uiTile != null)
                        {
                            _UIMapping.ToUIModel(tile, uiTile);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Creates the nine tiles in reading order with colours from swatch indices 0 to 8. It
        /// replaces every stored row and returns the UI form of what the database now holds.
        /// </summary>
        private List<Tile> InsertInitialTiles(INorrotecDatabase database)
        {
            return ExecuteFunction(nameof(InsertInitialTiles), () =>
            {
                var tiles = new List<Tile>
                {
                    new Tile
                    {
                        // Columns and rows follow position order. For example, position 5 sits at
                        // column 1, row 1, the centre tile.
                        Color = Color.FromHex(Swatch.tiles[0]),
                        Position = 1,
                        Column = 0,
                        Row = 0,
                        TargetOpacity = 1
                    },
                    new Tile
                    {
                        Color = Color.FromHex(Swatch.tiles[1]),
                        Position = 2,
                        Column = 1,
                        Row = 0,
                        TargetOpacity = 1
                    },
                    new Tile
                    {
                        Color = Color.FromHex(Swatch.tiles[2]),
                        Position = 3,
                        Column = 2,
                        Row = 0,
                        TargetOpacity = 1
                    },
                    new Tile
                    {
                        Color = Color.FromHex(Swatch.tiles[3]),
                        Position = 4,
                        Column = 0,
                        Row = 1,
                        TargetOpacity = 1
                    },
                    new Tile
                    {
                        Color = Color.FromHex(Swatch.tiles[4]),
                        Position = 5,
                        Column = 1,
                        Row = 1,
                        TargetOpacity = 1
                    },
                    new Tile
                    {
                        Color = Color.FromHex(Swatch.tiles[5]),
                        Position = 6,
                        Column = 2,
                        Row = 1,
                        TargetOpacity = 1
                    },
                    new Tile
                    {
                        Color = Color.FromHex(Swatch.tiles[6]),
                        Position = 7,
                        Column = 0,
                        Row = 2,
                        TargetOpacity = 1
                    },
                    new Tile
                    {
                        Color = Color.FromHex(Swatch.tiles[7]),
                        Position = 8,
                        Column = 1,
                        Row = 2,
                        TargetOpacity = 1
                    },
                    new Tile
                    {
                        Color = Color.FromHex(Swatch.tiles[8]),
                        Position = 9,
                        Column = 2,
                        Row = 2,
                        TargetOpacity = 1
                    }
                };

                // The returned tiles are mapped from the database result, not the list built
                // above.
                return _UIMapping.ToUIModel(database.ReplaceAllTiles(tiles));
            });
        }

        /// <summary>
        /// Publishes a tile list as the nine position properties, AllTiles, Columns and Rows.
        /// </summary>
        private void ApplyTilesToSelfIfNeeded(List<Tile> tiles)
        {
            ExecuteMethod(nameof(ApplyTilesToSelfIfNeeded), () =>
            {
                // This is an optimization to keep a consistent reference of the same tiles for animation
                if (this.Tile9 != null)
                {
                    // Only position 9 is compared by reference. If it is the same object, the
                    // whole set is taken as unchanged and kept, so running animations keep their
                    // targets.
                    if (this.Tile9 == tiles.FirstOrDefault(x => x.Position == 9))
                    {
                        return;
                    }
                }

                // A position missing from the list leaves its property null.
                Tile1 = tiles.FirstOrDefault(x => x.Position == 1);
                Tile2 = tiles.FirstOrDefault(x => x.Position == 2);
                Tile3 = tiles.FirstOrDefault(x => x.Position == 3);
                Tile4 = tiles.FirstOrDefault(x => x.Position == 4);
                Tile5 = tiles.FirstOrDefault(x => x.Position == 5);
                Tile6 = tiles.FirstOrDefault(x => x.Position == 6);
                Tile7 = tiles.FirstOrDefault(x => x.Position == 7);
                Tile8 = tiles.FirstOrDefault(x => x.Position == 8);
                Tile9 = tiles.FirstOrDefault(x => x.Position == 9);

                AllTiles = tiles.Where(x => x.Position >= 1 &&
                                            x.Position <= 9).ToArray();

                // Column c holds positions c+1, c+4 and c+7, top to bottom, which the close paths
                // depend on when finding tiles below.
                Columns = new Tile[3][];
                Columns[0] = new Tile[]
                {
                    Tile1, Tile4, Tile7
                };

                Columns[1] = new Tile[]
                {
                    Tile2, Tile5, Tile8
                };

                Columns[2] = new Tile[]
                {
                    Tile3, Tile6, Tile9
                };

                // Row r holds positions 3r+1 to 3r+3.
                Rows = new Tile[3][];
                Rows[0] = new Tile[]
                {
                    Tile1, Tile2, Tile3
                };

                Rows[1] = new Tile[]
                {
                    Tile4, Tile5, Tile6
                };

                Rows[2] = new Tile[]
                {
                    Tile7, Tile8, Tile9
                };
            });
        }

        /// <summary>
        /// Opens a tile: it resolves a mission, stores the mission id on the tile, plays the intro,
        /// then pushes the first page of the flow.
        /// </summary>
        public Task OpenTile(Tile tile, Func<MissionSlimEx, Task> tileOutro, Func<MissionSlimEx, Task> tileIntro)
        {
            return ExecuteMethodOrSkipAsync(nameof(OpenTile), async () =>
            {
                // AnimateComplete clears AllowOpening on moving tiles, so a tap during a drop is
                // ignored.
                if (!tile.AllowOpening)
                {
                    return;
                }

                using (INorrotecDatabase database = API.GetDatabase())
                {
                    Mission MissionForTile = null;
                    // A tile that already holds a mission reopens that mission if it is still
                    // stored.
                    if (tile.mission_id != null)
                    {
                        MissionForTile = database.GetMissionById(tile.mission_id.Value.ToString());
                    }

                    if (MissionForTile == null)
                    {
                        // Otherwise it takes the first unstarted mission that no tile has claimed,
                        // and falls back to the first unstarted mission even if it is claimed.
                        // Example: with unstarted A, B and C, and tiles holding A and C, B is
                        // chosen; if all are claimed, A is.
                        var missions = database.GetUnstartedMissions();

                        // Tile ids are turned into strings so they can be compared with the
                        // mission records' string ids.
                        var claimedMissions = AllTiles.Where(x => x.mission_id != null).Select(x => x.mission_id.Value.ToString()).ToArray();
                        MissionForTile = missions.FirstOrDefault(x => !claimedMissions.Contains(x.mission_id));
                        if (MissionForTile == null)
                        {
                            MissionForTile = missions.FirstOrDefault();
                        }
                    }

                    // Notes: Possibility one: if something went really wrong and none of the above worked, then acces the api again.
                    if (MissionForTile == null)
                    {
                        // Nothing could be assigned: the user is told, the missions are refetched,
                        // and no page opens.
                        API.Dialogs.Toast(API.Localize(I18NToken.Gameboard_MissionsInvalid, "Your local data is out of date. Actions will refresh. If this continues, please log out and back in."), TimeSpan.FromSeconds(3));
                        await API.Application.MissionProtocol.FetchAllMissionsAsync(false, false);
                        return;
                    }

                    // Notes: update the current tile so we can animate when it is complete.
                    database.UpdateTile(tile.Position, (update) =>
                    {
                        update.mission_id = MissionForTile.mission_id;
                    });
                    // Pulls the new mission id onto the UI tile so the next OpenTile counts it as
                    // claimed.
                    SyncTilesFromDatabase();

                    var missionSlim = SDKMapping.ToUIModel(MissionForTile, null);

                    // The intro finishes before any page is pushed.
                    await tileIntro.Invoke(missionSlim);

                    ApplyMonadicVariants(missionSlim);

                    API.SegmentAnalytics.TrackMissionOpened(missionSlim);

                    // There are three routes. A multi-action mission opens the survey start page,
                    // which continues through OpenFirstActionOrPreroll. A first action with a
                    // preroll opens the preroll page. Anything else records the start and opens
                    // the action.
                    if (_SDKExtensions.IsMultiActionMission(missionSlim.mission_kind))
                    {
                        var page = new SurveyStartPage(new ActionRouteInfo
                        {
                            Mission = missionSlim,
                            Tile = tile,
                            TileOutroAction = tileOutro,
                            ActionColor = tile.Color,
                            OnContinueAction = OpenFirstActionOrPreroll,
                            OnSkipAction = CloseAndRemoveActionTile,
                            OnCancelAction = CloseOrMoveToProgress,
                            OnErrorAction = CloseAndRemoveActionTile
                        });
                        // Pushed without animation; the tile intro already supplied the
                        // transition.
                        await Navigation.PushAsync(page, false);
                    }
                    else if (missionSlim.first_action.preroll_kind != SDK.Models.PreRollKind.none)
                    {
                        // This route info has no OnCompleteAction; the preroll page gets
                        // OpenAction to continue into the action itself.
                        var page = new PrerollPage(new PrerollRouteInfo()
                        {
                            Mission = missionSlim,
                            Tile = tile,
                            TileOutroAction = tileOutro,
                            ActionColor = tile.Color,
                            OnSkipAction = CloseAndRemoveActionTile,
                            OnCancelAction = CloseOrMoveToProgress,
                            OpenAction = OpenAction,
                            DisableFadeIn = true,
                            OnErrorAction = CloseAndRemoveActionTile
                        });

                        await Navigation.PushAsync(page, false);
                    }
                    else
                    {
                        API.SegmentAnalytics.TrackMissionStarted(missionSlim);
                        await OpenAction(tile, missionSlim, tileOutro);
                    }
                }
            });
        }

        // Exports an Open Action call to a composite game board call that
        // steps back through any prerolls.
        protected Task OpenFirstActionOrPreroll(ActionRouteInfo actionRouteInfo)
        {
            // Reached through the survey start page's continue callback.
            return ExecuteMethodAsync(nameof(OpenFirstActionOrPreroll), async () =>
            {
                // The mission decides whether its next action needs a preroll. If so, completion
                // from there comes back through CloseWithPointsOrMoveToNext.
                if (actionRouteInfo.Mission.ShouldShowPrerollForAction)
                {
                    var page = new PrerollPage(new PrerollRouteInfo()
                    {
                        Mission = actionRouteInfo.Mission,
                        Tile = actionRouteInfo.Tile,
                        TileOutroAction = actionRouteInfo.TileOutroAction,
                        ActionColor = actionRouteInfo.Tile.Color,
                        OnCompleteAction = CloseWithPointsOrMoveToNext,
                        OnCancelAction = CloseOrMoveToProgress,
                        OnSkipAction = CloseAndRemoveActionTile,
                        OpenAction = OpenAction,
                        DisableFadeIn = true,
                        OnErrorAction = CloseAndRemoveActionTile
                    });

                    await Navigation.PushAsync(page);
                }
                else
                {
                    API.SegmentAnalytics.TrackMissionStarted(actionRouteInfo.Mission);
                    // Passes true to animate the push, unlike the direct open from OpenTile.
                    await OpenAction(actionRouteInfo.Tile, actionRouteInfo.Mission, actionRouteInfo.TileOutroAction, true);
                }
            });
        }

        /// <summary>
        /// Completion callback of the survey end page: returns to the board without animation,
        /// collapses the tile, then announces the points change.
        /// </summary>
        protected Task CloseAndRemoveSurveyEndTile(ActionRouteInfo actionRouteInfo)
        {
            return ExecuteMethodAsync(nameof(CloseAndRemoveSurveyEndTile), async () =>
            {
                await Navigation.PopToRootAsync(false);

                await CloseAndRemoveActionTile(actionRouteInfo);

                MessagingCenter.Send(API.Application, "PointsChanged");
            });
        }

        /// <summary>
        /// Skip and error callback, and the end of every completed flow: plays the outro, then
        /// collapses the finished tile's column.
        /// </summary>
        protected Task CloseAndRemoveActionTile(ActionRouteInfo actionRouteInfo)
        {
            return ExecuteMethodAsync(nameof(CloseAndRemoveActionTile), async () =>
            {
                await actionRouteInfo?.TileOutroAction.Invoke(actionRouteInfo.Mission);

                // Refreshes completion and drop values before the column is examined.
                SyncTilesFromDatabase();

                var currentColumn = Columns[actionRouteInfo.Tile.Column];
                var tilesToDrop = new List<Tile>();
                var tilePositionFound = false; // Next Row in Column found
                // Collects only tiles below the finished one, because Columns lists top to bottom
                // and collection starts after the match. Each must be active and still able to
                // drop, meaning its row minus its drop count is above zero. Example: row 0
                // finishes in column 1; position 5 at row 1 with no drops qualifies (1 - 0 = 1). A
                // tile at row 1 that has already dropped once does not (1 - 1 = 0).
                foreach (var tile in currentColumn)
                {
                    if (actionRouteInfo.Tile.Position == tile.Position)
                    {
                        tilePositionFound = true;
                    }
                    else if (tilePositionFound && !tile.Complete && !tile.Blank && (tile.Row - tile.CurrentDrop) > 0)
                    {
                        tilesToDrop.Add(tile);
                    }
                }

                await AnimateComplete(actionRouteInfo.Tile, tilesToDrop);
            });
        }

        /// <summary>
        /// Cancel callback: always returns to the board and plays the outro. It collapses the tile
        /// and shows the "In Progress" notice only for a started multi-action mission; any other
        /// tile stays on the board.
        /// </summary>
        protected Task CloseOrMoveToProgress(ActionRouteInfo actionRouteInfo)
        {
            return ExecuteMethodAsync(nameof(CloseOrMoveToProgress), async () =>
            {
                await Navigation.PopToRootAsync(false);
                await actionRouteInfo?.TileOutroAction.Invoke(actionRouteInfo.Mission);

                // Cross currents of Monadic Swipe Block and In Progress.
                if (_SDKExtensions.IsMultiActionMission(actionRouteInfo.Mission.mission_kind) && actionRouteInfo.Mission.has_started)
                {
                    SyncTilesFromDatabase();

                    // Same selection of tiles below as in CloseAndRemoveActionTile.
                    var currentColumn = Columns[actionRouteInfo.Tile.Column];
                    var tilesToDrop = new List<Tile>();
                    var tilePositionFound = false; // Next Row in Column found
                    foreach (var tile in currentColumn)
                    {
                        if (actionRouteInfo.Tile.Position == tile.Position)
                        {
                            tilePositionFound = true;
                        }
                        else if (tilePositionFound && !tile.Complete && !tile.Blank && (tile.Row - tile.CurrentDrop) > 0)
                        {
                            tilesToDrop.Add(tile);
                        }
                    }

                    // Not awaited; the one-second delay below lets the motion start before the
                    // notifications.
                    AnimateSurveyCancel(actionRouteInfo.Tile, tilesToDrop);

                    await Task.Delay(1000);

                    // The notification uses the cancelled tile's colour, then shows the localized
                    // message with a bookmark icon.
                    await DashboardVisual?.AnimateTileNotification(actionRouteInfo.Tile.Color);
                    await DashboardVisual?.AnimateNotifyMessage(API.Localize(I18NToken.Gameboard_MissionsMoveToProgress, "Moved to 'In Progress'"), MessageViewIconKind.bookmark);
                }
            });
        }

        /// <summary>
        /// Completion callback of every action page. A single-action mission closes its tile. A
        /// multi-action mission shows the survey end page when complete, or else continues to its
        /// next action, with a preroll first if needed.
        /// </summary>
        protected Task CloseWithPointsOrMoveToNext(ActionRouteInfo actionRouteInfo)
        {
            return ExecuteMethodAsync(nameof(CloseWithPointsOrMoveToNext), async () =>
            {
                ApplyMonadicVariants(actionRouteInfo.Mission);

                if (_SDKExtensions.IsMultiActionMission(actionRouteInfo.Mission.mission_kind))
                {
                    if (actionRouteInfo.Mission.mission_status == MissionStatus.complete)
                    {
                        var routeInfo = new ActionRouteInfo()
                        {
                            Mission = actionRouteInfo.Mission,
                            Tile = actionRouteInfo.Tile,
                            ActionColor = actionRouteInfo.Tile.Color,
                            OnCompleteAction = CloseAndRemoveSurveyEndTile,
                            TileOutroAction = actionRouteInfo.TileOutroAction
                        };

                        // The end page's completion leads to CloseAndRemoveSurveyEndTile, which
                        // closes the tile and sends PointsChanged.
                        var page = new SurveyEndPage(routeInfo);

                        await Navigation.PushAsync(page);
                    }
                    else if (actionRouteInfo.Mission.ShouldShowPrerollForAction)
                    {
                        // Keeps the caller's cancel callback, so cancelling mid-survey still goes
                        // to CloseOrMoveToProgress.
                        var page = new PrerollPage(new PrerollRouteInfo()
                        {
                            Mission = actionRouteInfo.Mission,
                            Tile = actionRouteInfo.Tile,
                            TileOutroAction = actionRouteInfo.TileOutroAction,
                            ActionColor = actionRouteInfo.Tile.Color,
                            OnCancelAction = actionRouteInfo.OnCancelAction,
                            OnSkipAction = CloseAndRemoveActionTile,
                            OpenAction = OpenAction,
                            DisableFadeIn = true,
                            OnErrorAction = CloseAndRemoveActionTile
                        });

                        await Navigation.PushAsync(page, true);
                    }
                    else
                    {
                        await OpenAction(actionRouteInfo.Tile, actionRouteInfo.Mission, actionRouteInfo.TileOutroAction, true);
                    }
                }
                else
                {
                    // The tile is collapsed before PointsChanged is sent.
                    await CloseAndRemoveActionTile(actionRouteInfo);

                    MessagingCenter.Send(API.Application, "PointsChanged");
                }
            });
        }

        /// <summary>
        /// Chooses the palette from the offset in app state. An offset beyond the last swatch falls
        /// back to 0. Example: with four swatches, a stored offset of 5 gives swatch 0 and an
        /// offset of 2 gives swatch 2.
        /// </summary>
        protected void PrepareSwatch()
        {
            ExecuteMethod(nameof(PrepareSwatch), () =>
            {
                var offset = 0;
                var appState = API.GetDatabase().EnsureAppState();
                if (appState != null && appState.SwatchOffset <= API.Application.AppConfig.Swatches.Length - 1)
                {
                    offset = appState.SwatchOffset;
                }

                Swatch = API.Application.AppConfig.Swatches[offset];
            });
        }

        /// <summary>
        /// The unanimated overload. It is passed as OpenAction to preroll pages and called from
        /// OpenTile.
        /// </summary>
        protected Task OpenAction(Tile tile, MissionSlimEx missionSlim, Func<MissionSlimEx, Task> tileOutroAction)
        {
            return ExecuteFunction<Task>(nameof(OpenAction), () =>
            {
                return OpenAction(tile, missionSlim, tileOutroAction, false);
            });
        }

        /// <summary>
        /// Picks the action page from the first action's kind. Every page gets the same callbacks:
        /// completion to CloseWithPointsOrMoveToNext, cancel to CloseOrMoveToProgress, skip and
        /// error to CloseAndRemoveActionTile.
        /// </summary>
        protected Task OpenAction(Tile tile, MissionSlimEx missionSlim, Func<MissionSlimEx, Task> tileOutroAction, bool animated)
        {
            return ExecuteFunction<Task>(nameof(OpenAction), () =>
            {
                switch (missionSlim.first_action.action_kind)
                {
                    case ActionKind.multiplechoice:
                        {
                            var actionRouteInfo = new ActionRouteInfo()
                            {
                                Mission = missionSlim,
                                Tile = tile,
                                ActionColor = tile.Color,
                                TileOutroAction = tileOutroAction,
                                OnCompleteAction = CloseWithPointsOrMoveToNext,
                                OnSkipAction = CloseAndRemoveActionTile,
                                OnCancelAction = CloseOrMoveToProgress,
                                OnErrorAction = CloseAndRemoveActionTile
                            };

                            var page = new ActionMultipleChoicePage(actionRouteInfo);

                            return Navigation.PushAsync(page, animated);
                        }
                    case ActionKind.openended:
                        {
                            var actionRouteInfo = new ActionRouteInfo()
                            {
                                Mission = missionSlim,
                                Tile = tile,
                                ActionColor = tile.Color,
                                TileOutroAction = tileOutroAction,
                                OnCompleteAction = CloseWithPointsOrMoveToNext,
                                OnSkipAction = CloseAndRemoveActionTile,
                                OnCancelAction = CloseOrMoveToProgress,
                                OnErrorAction = CloseAndRemoveActionTile
                            };

                            var page = new ActionOpenEndedPage(actionRouteInfo);

                            return Navigation.PushAsync(page, animated);
                        }
                    case ActionKind.grid:
                        {
                            var actionRouteInfo = new ActionRouteInfo()
                            {
                                Mission = missionSlim,
                                Tile = tile,
                                ActionColor = tile.Color,
                                TileOutroAction = tileOutroAction,
                                OnCompleteAction = CloseWithPointsOrMoveToNext,
                                OnSkipAction = CloseAndRemoveActionTile,
                                OnCancelAction = CloseOrMoveToProgress,
                                OnErrorAction = CloseAndRemoveActionTile
                            };

                            // Grid actions choose their page by grid kind. Any other grid kind
                            // opens no page and only plays the tile outro.
                            switch (missionSlim.first_action.grid.grid_kind)
                            {
                                case ActionStructureGridKind.scale:
                                    var pageScale = new ActionGridScalePage(actionRouteInfo);
                                    return Navigation.PushAsync(pageScale, animated);
                                case ActionStructureGridKind.rank:
                                    var pageRank = new ActionGridRankPage(actionRouteInfo);
                                    return Navigation.PushAsync(pageRank, animated);
                                default:
                                    return tileOutroAction?.Invoke(missionSlim);
                            }
                        }
                    case ActionKind.gridrankscale:
                        {
                            var actionRouteInfo = new ActionRouteInfo()
                            {
                                Mission = missionSlim,
                                Tile = tile,
                                ActionColor = tile.Color,
                                TileOutroAction = tileOutroAction,
                                OnCompleteAction = CloseWithPointsOrMoveToNext,
                                OnSkipAction = CloseAndRemoveActionTile,
                                OnCancelAction = CloseOrMoveToProgress,
                                OnErrorAction = CloseAndRemoveActionTile
                            };

                            // Handled exactly like grid, choosing the page by grid kind.
                            switch (missionSlim.first_action.grid.grid_kind)
                            {
                                case ActionStructureGridKind.scale:
                                    var pageScale = new ActionGridScalePage(actionRouteInfo);
                                    return Navigation.PushAsync(pageScale, animated);
                                case ActionStructureGridKind.rank:
                                    var pageRank = new ActionGridRankPage(actionRouteInfo);
                                    return Navigation.PushAsync(pageRank, animated);
                                default:
                                    return tileOutroAction?.Invoke(missionSlim);
                            }
                        }
                    case ActionKind.photoacquisition:
                        {
                            var actionRouteInfo = new ActionRouteInfo()
                            {
                                Mission = missionSlim,
                                Tile = tile,
                                ActionColor = tile.Color,
                                TileOutroAction = tileOutroAction,
                                OnCompleteAction = CloseWithPointsOrMoveToNext,
                                OnSkipAction = CloseAndRemoveActionTile,
                                OnCancelAction = CloseOrMoveToProgress,
                                OnErrorAction = CloseAndRemoveActionTile
                            };

                            var page = new ActionPhotoAcquisitionPage(actionRouteInfo);

                            return Navigation.PushAsync(page, animated);
                        }
                    default:
                        // An action kind with no page only plays the outro and leaves the tile's
                        // state unchanged.
                        return tileOutroAction?.Invoke(missionSlim);
                }
            });
        }

        /// <summary>
        /// Moves active tiles above their resting places by whole row distances and has the visual
        /// animate them down. Afterwards it persists their resting position and opacity.
        /// </summary>
        private void AnimateInitial()
        {
            ExecuteMethod(nameof(AnimateInitial), () =>
            {
                var visual = Visual;

                // Without a signed-in user, nothing is animated.
                if (API.Application.CurrentUser == null)
                {
                    return;
                }

                if (visual == null)
                {
                    // The view has not attached its visual yet: retry on the main thread after 50
                    // ms, repeating until it appears.
                    _ = Task.Run(async () =>
                    {
                        LogTrace("Gameboard isnt rendered yet, waiting");
                        await Task.Delay(50);

                        BeginInvokeOnMainThread(() =>
                        {
                            // Try Again
                            AnimateInitial();
                        });
                    });
                    return;
                }

                var distanceY = visual.TranslationDistanceY;
                // A zero distance means the layout has not been measured, so the offsets below
                // would all be zero; it retries the same way.
                if (ValidationUtility.IsSignificantlyEqualTo(distanceY, 0d))
                {
                    _ = Task.Run(async () =>
                    {
                        LogTrace("Gameboard distance isnt rendered yet, waiting");
                        await Task.Delay(50);

                        BeginInvokeOnMainThread(() =>
                        {
                            // Try Again
                            AnimateInitial();
                        });
                    });
                    return;
                }

                // Each row starts further above its target than the row beneath it: row 0 by three
                // distances, row 1 by two, row 2 by one. The current offset becomes the target
                // first. Example: with a distance of 100 and a rest of 0, a row 0 tile starts at
                // -300 and a row 2 tile at -100.
                foreach (var tile in Rows[0])
                {
                    if (!tile.Blank && !tile.Complete)
                    {
                        tile.TargetTranslationY = tile.CurrentTranslationY;
                        tile.CurrentTranslationY = 3 * -distanceY;
                        tile.CurrentOpacity = 0d;
                        tile.CurrentScale = 1d;
                        tile.CurrentRotation = 0d;
                    }
                }

                foreach (var tile in Rows[1])
                {
                    if (!tile.Blank && !tile.Complete)
                    {
                        tile.TargetTranslationY = tile.CurrentTranslationY;
                        tile.CurrentTranslationY = 2 * -distanceY;
                        tile.CurrentOpacity = 0d;
                        tile.CurrentScale = 1d;
                        tile.CurrentRotation = 0d;
                    }
                }

                foreach (var tile in Rows[2])
                {
                    if (!tile.Blank && !tile.Complete)
                    {
                        tile.TargetTranslationY = tile.CurrentTranslationY;
                        tile.CurrentTranslationY = -distanceY;
                        tile.CurrentOpacity = 0d;
                        tile.CurrentScale = 1d;
                        tile.CurrentRotation = 0d;
                    }
                }

                // The rows are passed separately so the visual can animate them apart. The
                // callback runs once the animation ends.
                visual.AnimateInitialAppear(450, 100, Rows[0], Rows[1], Rows[2], () =>
                {
                    // Writes each active tile's target offset and opacity to its row as the new
                    // current values, then syncs them back onto the UI tiles.
                    using (var database = API.GetDatabase())
                    {
                        foreach (var tile in Rows[0])
                        {
                            if (!tile.Blank && !tile.Complete)
                            {
                                database.UpdateTile(tile.Position, (tle) =>
                                {
                                    tle.current_translation_y = tile.TargetTranslationY;
                                    tle.current_opacity = tile.TargetOpacity;
                                });
                            }
                        }

                        foreach (var tile in Rows[1])
                        {
                            if (!tile.Blank && !tile.Complete)
                            {
                                database.UpdateTile(tile.Position, (tle) =>
                                {
                                    tle.current_translation_y = tile.TargetTranslationY;
                                    tle.current_opacity = tile.TargetOpacity;
                                });
                            }
                        }

                        foreach (var tile in Rows[2])
                        {
                            if (!tile.Blank && !tile.Complete)
                            {
                                database.UpdateTile(tile.Position, (tle) =>
                                {
                                    tle.current_translation_y = tile.TargetTranslationY;
                                    tle.current_opacity = tile.TargetOpacity;
                                });
                            }
                        }
                        SyncTilesFromDatabase();
                    }
                });
            });
        }

        /// <summary>
        /// Collapses the column below a cancelled multi-action tile and fades that tile out. If no
        /// active tiles remain, it clears and rebuilds the board like AnimateComplete, without
        /// analytics or a swatch change.
        /// </summary>
        private void AnimateSurveyCancel(Tile cancelledTile, List<Tile> tilesToDrop)
        {
            ExecuteMethod(nameof(AnimateSurveyCancel), () =>
            {
                var visual = Visual;
                using (var database = API.GetDatabase())
                {
                    foreach (var item in tilesToDrop)
                    {
                        database.UpdateTile(item.Position, (tile) =>
                        {
                            // The drop count grows by one but is capped at 2, and the target
                            // offset is the measured distance times the count. Example: with a
                            // distance of 120, a count going from 1 to 2 targets 240, and a tile
                            // already at 2 stays at 240.
                            tile.current_drop = Math.Min(tile.current_drop + 1, 2);
                            item.TargetTranslationY = visual.TranslationDistanceY * tile.current_drop;
                        });
                    }
                    // Set only on the UI tile; the row receives it in the motion callback.
                    cancelledTile.TargetOpacity = 0;
                }

                SyncTilesFromDatabase();

                // Counts active tiles other than the cancelled one, because its row may not be
                // marked complete yet.
                var tilesRemaining = AllTiles.Where(x => !x.Complete &&
                                                        !x.Blank &&
                                                        x.Position != cancelledTile.Position).Count();
                if (tilesRemaining == 0)
                {
                    using (var database = API.GetDatabase())
                    {
                        // Every tile is marked complete and hidden, in the UI and in the database.
                        foreach (var tile in AllTiles)
                        {
                            database.UpdateTile(tile.Position, (tle) =>
                            {
                                tile.Complete = true;
                                tile.IsVisible = false;
                                _UIMapping.ToAppModel(tile, tle);
                            });
                        }
                    }

                    SyncTilesFromDatabase();

                    // Cleared so the unforced InitializeTiles after the refresh rebuilds the board
                    // instead of returning early.
                    TilesInitialized = false;

                    // Load missions, going past the first request
                    var refreshTask = API.Application.MissionProtocol.FetchNotStartedMissionsAsync(true);

                    // animate complete all the tiles, because they're done for the day
                    visual.AnimateCompleteAll((stopLottieAction) =>
                    {
                        // Wait for response
                        refreshTask.Wait(8000);

                        // Stop the lottie animation for all tiles
                        stopLottieAction();

                        // Prepare tiles need data from missions
                        // so it waits for the task to finish.
                        BeginInvokeOnMainThreadAsync(async () =>
                        {
                            // Runs after the all-complete animation has waited up to 8 seconds for
                            // the mission fetch.
                            await InitializeTiles(false);
                        });
                    });

                    return;
                }

                // The visual gets no finished tiles, the drops, and the cancelled tile in the
                // third array. The callback persists the cancelled tile as hidden and the dropped
                // tiles at their targets.
                Visual.AnimateTileMotion(250, new Tile[] { }, tilesToDrop.ToArray(), new Tile[] { cancelledTile }, () =>
                {
                    using (var database = API.GetDatabase())
                    {
                        database.UpdateTile(cancelledTile.Position, (tile) =>
                        {
                            tile.current_opacity = cancelledTile.TargetOpacity;
                            tile.is_visible = false;
                            tile.current_scale = 1d;
                            tile.current_rotation = 0d;
                        });

                        foreach (var item in tilesToDrop)
                        {
                            database.UpdateTile(item.Position, (tile) =>
                            {
                                tile.current_translation_x = item.TargetTranslationX;
                                tile.current_translation_y = item.TargetTranslationY;
                                tile.current_opacity = item.TargetOpacity;
                            });
                        }

                        SyncTilesFromDatabase();
                    }
                });
            });
        }

        /// <summary>
        /// Records which empty-board screen the user sees: the profile prompt when the profile is
        /// incomplete and verification is approved, otherwise the empty screen.
        /// </summary>
        private void TrackFinishLastTile()
        {
            ExecuteMethod(nameof(TrackFinishLastTile), () =>
            {
                API.Analytics.TrackScreenView("Dashboard Clear Tiles");

                if (API.Application.CurrentUser.profile.profile_state == ProfileState.incomplete &&
                    API.Application.CurrentUser.verification_status == VerificationStatus.approved)
                {
                    API.Analytics.TrackScreenView("Dashboard Profile Prompt");
                }
                else
                {
                    API.Analytics.TrackScreenView("Dashboard Empty");
                }
            });
        }

        /// <summary>
        /// Complete a tile and ensure others are collapsed in
        /// </summary>
        /// <param name="finishedTile">Finished tile.</param>
        /// <param name="tilesToDrop">Tiles to drop.</param>
        private Task AnimateComplete(Tile finishedTile, List<Tile> tilesToDrop)
        {
            // Shared end of every completed or skipped tile. It either collapses the column, or
            // clears, recolours and refills the whole board when this was the last active tile.
            return ExecuteMethodAsync(nameof(AnimateComplete), async () =>
            {
                var visual = Visual;

                using (var database = API.GetDatabase())
                {
                    foreach (var item in tilesToDrop)
                    {
                        database.UpdateTile(item.Position, (tile) =>
                        {
                            // Same capped drop count as in AnimateSurveyCancel: at most two steps,
                            // each one measured distance.
                            tile.current_drop = Math.Min(tile.current_drop + 1, 2);
                            item.TargetTranslationY = visual.TranslationDistanceY * tile.current_drop;
                        });
                    }

                    if (finishedTile != null)
                    {
                        finishedTile.TargetOpacity = 0;
                    }
                }

                // Brings the new drop counts onto the UI tiles before the remaining tiles are
                // counted.
                SyncTilesFromDatabase();

                // Zero is the visual slot, but this is called before the
                // missions are refreshed
                var tilesRemaining = AllTiles.Where(x => !x.Complete &&
                                                        !x.Blank &&
                                                        x.Position != finishedTile.Position).Count();
                // Last tile path: record the clear, animate the finished tile out, mark every tile
                // complete, advance the swatch, and start a mission fetch. Once the all-complete
                // animation ends, it rebuilds through InitializeTiles.
                if (tilesRemaining == 0)
                {
                    TrackFinishLastTile();

                    API.SegmentAnalytics.TrackEvent("Dashboard Cleared", null);
                    // Ends points tracking on the application once the board is cleared.
                    API.Application.EndTrackPointsDifferential();

                    Visual.AnimateTileMotion(250, new Tile[] { finishedTile }, null, null, () =>
                    {
                        using (var database = API.GetDatabase())
                        {
                            database.UpdateTile(finishedTile.Position, (tile) =>
                            {
                                tile.current_opacity = finishedTile.TargetOpacity;
                                tile.is_visible = false;
                                tile.current_scale = 1d;
                                tile.current_rotation = 0d;
                            });

                            SyncTilesFromDatabase();
                        }

                        using (var database = API.GetDatabase())
                        {
                            foreach (var tile in AllTiles)
                            {
                                database.UpdateTile(tile.Position, (tle) =>
                                {
                                    tile.Complete = true;
                                    tile.IsVisible = false;
                                    _UIMapping.ToAppModel(tile, tle);
                                });
                            }

                            // Advances the swatch offset and wraps it to 0 after the last one.
                            // Example: with four swatches, offset 1 becomes 2 and offset 3 becomes
                            // 0.
                            database.UpdateAppState((settings) =>
                            {
                                if (settings.SwatchOffset + 1 > UIConfig.Swatches.Length - 1)
                                {
                                    settings.SwatchOffset = 0;
                                }
                                else
                                {
                                    settings.SwatchOffset = settings.SwatchOffset + 1;
                                }
                            });
                        }

                        // Order matters: PrepareSwatch reads the new offset, ApplySwatch writes
                        // its colours, and the sync copies them onto the tiles.
                        PrepareSwatch();
                        ApplySwatch();
                        SyncTilesFromDatabase();

                        // Lets the InitializeTiles call after the refresh rebuild the board.
                        TilesInitialized = false;

                        if (API.Application.CurrentUser.onboarding_status == OnboardingStatus.onboarding &&
                            API.Application.CurrentUser.tutorial_status == TutorialStatus.in_progress)
                        {
                            // Shown while the user is onboarding and the tutorial is still in
                            // progress.
                            PopupNavigation.Instance.PushAsync(new OnboardingFocusPopup(), true);
                        }

                        // Load missions, going past the first request
                        var refreshTask = API.Application.MissionProtocol.FetchNotStartedMissionsAsync(true);

                        // animate complete all the tiles, because they're done for the day
                        visual.AnimateCompleteAll((stopLottieAction) =>
                        {
                            // Wait for response
                            refreshTask.Wait(8000);

                            // Stop the lottie animation for all tiles
                            stopLottieAction();

                            // Prepare tiles need data from missions
                            // so it waits for the task to finish.
                            BeginInvokeOnMainThreadAsync(async () =>
                            {
                                await InitializeTiles(false);

                                // True once InitializeTiles has run past its guard.
                                if (TilesInitialized)
                                {
                                    // Asks once for push permission, only when new tiles arrived,
                                    // the user is approved, the popup was never shown and
                                    // permission is not yet granted. The flag is saved before the
                                    // push so it is not asked again.
                                    if (AllTiles.Any(t => !t.Complete) &&
                                    API.Application.CurrentUser.verification_status == VerificationStatus.approved &&
                                    !AppPreferencesUtility.HasShownPushNotificationsPopup() &&
                                    !API.ViewPlatform.HasPushNotificationPermissions())
                                    {
                                        AppPreferencesUtility.SetHasShownPushNotificationsPopup();

                                        PopupNavigation.Instance.PushAsync(new PushNotificationPermissionPopup(), true);
                                    }
                                }
                            });
                        });
                    });
                }
                else
                {
                    // The finished tile and the dropping tiles can't be opened while they move.
                    // The callback reopens the dropped tiles, while the finished tile stays
                    // closed.
                    foreach (var item in tilesToDrop)
                    {
                        item.AllowOpening = false;
                    }
                    finishedTile.AllowOpening = false;

                    // When the motion ends, the finished tile's row is stored as hidden and each
                    // dropped tile's row receives its target offset and opacity.
                    Visual.AnimateTileMotion(250, new Tile[] { finishedTile }, tilesToDrop.ToArray(), null, () =>
                    {
                        tilesToDrop.ForEach(tile => tile.AllowOpening = true);

                        using (var database = API.GetDatabase())
                        {
                            if (finishedTile != null)
                            {
                                database.UpdateTile(finishedTile.Position, (tile) =>
                                {
                                    tile.current_opacity = finishedTile.TargetOpacity;
                                    tile.is_visible = false;
                                    tile.current_scale = 1d;
                                    tile.current_rotation = 0d;
                                });
                            }

                            if (tilesToDrop != null)
                            {
                                foreach (var item in tilesToDrop)
                                {
                                    database.UpdateTile(item.Position, (tile) =>
                                    {
                                        tile.current_translation_x = item.TargetTranslationX;
                                        tile.current_translation_y = item.TargetTranslationY;
                                        tile.current_opacity = item.TargetOpacity;
                                    });
                                }
                            }

                            SyncTilesFromDatabase();
                        }
                    });
                }

                // Sent on both paths, so listeners can recount active tiles.
                MessagingCenter.Send(API.Application, "ActiveTilesCountChanged");
            });
        }

        /// <summary>
        /// Message handler for refreshed missions. It counts rows from the database directly rather
        /// than the UI tiles.
        /// </summary>
        public void OnMissionsRetrieved(INorrotecApplication application)
        {
            ExecuteMethod(nameof(OnMissionsRetrieved), () =>
            {
                using (var database = API.GetDatabase())
                {
                    var tiles = database.GetAllTiles();
                    var missionCounts = database.GetMissionsCount();
                    var currentLocalTilesCount = tiles.Where(x => !x.complete && !x.blank).Count();

                    // No active tiles but missions available: force a rebuild so new missions
                    // appear without reopening the page.
                    if (currentLocalTilesCount == 0 && missionCounts > 0)
                    {
                        LogTrace("==========> New Missions, reconstruct!");
                        InitializeTiles(true);
                    }
                    else if (missionCounts < currentLocalTilesCount)
                    {
                        LogTrace("==========> Less Missions, trim it!");
                        InitializeTiles(true);
                    }
                }
            });
        }
    }
}
