/*
 * Drives a three-page preroll carousel shown before a mission starts: the splash at position 0,
 * the image viewer at 1 and the web viewer at 2. The constructor runs Initialize, which reads the
 * mission's first action to fill the splash text, the colours and either the image source and size
 * or a normalised URL. It falls back to DoSkip when there is no usable preroll. SplashUp moves the
 * carousel to the viewer that matches the preroll kind, and either close command brings it back to
 * the splash. OnPropertyChanged ties CanCarouselSwipe to the current position. EndPreroll logs
 * analytics and opens the tile's outro action through the route.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Xamarin.Forms;

using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;

namespace Norrotec.Native.ViewModels
{
    public class PrerollViewModel : ActionViewModel<PrerollRouteInfo>
    {
        public PrerollViewModel(INavigation navigation, PrerollRouteInfo route)
        : base("PrerollViewModel", navigation, route, "Preroll Cover")
        {
            // The route is also passed to the base constructor; it is assigned here before
            // Initialize runs, because Initialize reads Route.Mission and Route.ActionColor.
            Route = route;

            // Initialize View
            Initialize();
        }

        /// <summary>
        /// Each label pairs an I18N token with an English text passed to API.Localize, and is
        /// re-evaluated on every read.
        /// </summary>
        public string Preroll_Splash_Skip => API.Localize(I18NToken.Preroll_Splash_Skip, "SKIP");

        public string Preroll_Media_Splash_Title_Default => API.Localize(I18NToken.Preroll_Media_Splash_Title_Default, "Please take a look at the following image.");
        public string Preroll_Media_Splash_Message_Default => API.Localize(I18NToken.Preroll_Media_Splash_Message_Default, "We will ask you a question after viewing.");
        public string Preroll_Media_Splash_ViewMedia => API.Localize(I18NToken.Preroll_Media_Splash_ViewMedia, "TAP TO VIEW");
        public string Preroll_Media_PhotoViewer_Continue => API.Localize(I18NToken.Preroll_Media_PhotoViewer_Continue, "Continue");
        public string Preroll_Media_PhotoViewer_Lottie_UhOh => API.Localize(I18NToken.Preroll_Media_PhotoViewer_Lottie_UhOh, "Uh Oh...");

        public string Preroll_Link_Splash_Title_Default => API.Localize(I18NToken.Preroll_Link_Splash_Title_Default, "Please take a look at the following link.");
        public string Preroll_Link_Splash_Message_Default => API.Localize(I18NToken.Preroll_Link_Splash_Message_Default, "We will ask you a question after viewing.");
        public string Preroll_Link_Splash_ViewLink => API.Localize(I18NToken.Preroll_Link_Splash_ViewLink, "TAP TO VIEW");

        /// <summary>
        /// A preroll never counts as having started answering.
        /// </summary>
        public override bool HasStartedAnswering => false;

        private bool _canCarouselSwipe;
        public bool CanCarouselSwipe
        {
            get { return _canCarouselSwipe; }
            set { SetProperty(ref _canCarouselSwipe, value); }
        }

        private bool _hasPhotoViewerBeenNavigatedTo;
        public bool HasPhotoViewerBeenNavigatedTo
        {
            get { return _hasPhotoViewerBeenNavigatedTo; }
            set { SetProperty(ref _hasPhotoViewerBeenNavigatedTo, value); }
        }

        private bool _hasWebBrowserBeenNavigatedTo;
        public bool HasWebBrowserBeenNavigatedTo
        {
            get { return _hasWebBrowserBeenNavigatedTo; }
            set { SetProperty(ref _hasWebBrowserBeenNavigatedTo, value); }
        }

        private Color _fullPageBackground;
        public Color FullPageBackground
        {
            get { return _fullPageBackground; }
            set { SetProperty(ref _fullPageBackground, value); }
        }

        /// <summary>
        /// Index into PrerollItems (0 splash, 1 image viewer, 2 web viewer); changing it also
        /// recomputes CanCarouselSwipe in OnPropertyChanged.
        /// </summary>
        private int _carouselPosition;
        public int CarouselPosition
        {
            get { return _carouselPosition; }
            set { SetProperty(ref _carouselPosition, value); }
        }

        private bool _hasCarouselAnimation;
        public bool HasCarouselAnimation
        {
            get { return _hasCarouselAnimation; }
            set { SetProperty(ref _hasCarouselAnimation, value); }
        }

        /// <summary>
        /// Holds the route's action colour so the close commands can restore FullPageBackground
        /// after a viewer changed it.
        /// </summary>
        private Color _prerollBackgroundColor;
        public Color PrerollBackgroundColor
        {
            get { return _prerollBackgroundColor; }
            set { SetProperty(ref _prerollBackgroundColor, value); }
        }

        private int _prerollImageHeight;
        public int PrerollImageHeight
        {
            get { return _prerollImageHeight; }
            set { SetProperty(ref _prerollImageHeight, value); }
        }

        private int _prerollImageWidth;
        public int PrerollImageWidth
        {
            get { return _prerollImageWidth; }
            set { SetProperty(ref _prerollImageWidth, value); }
        }

        private string _splashTitle;
        public string SplashTitle
        {
            get { return _splashTitle; }
            set { SetProperty(ref _splashTitle, value); }
        }

        private string _splashViewKind;
        public string SplashViewKind
        {
            get { return _splashViewKind; }
            set { SetProperty(ref _splashViewKind, value); }
        }

        private string _prerollInstructions;
        public string PrerollInstructions
        {
            get { return _prerollInstructions; }
            set { SetProperty(ref _prerollInstructions, value); }
        }

        private ImageSource _prerollImageSource;
        public ImageSource PrerollImageSource
        {
            get { return _prerollImageSource; }
            set { SetProperty(ref _prerollImageSource, value); }
        }

        private string _prerollUrl;
        public string PrerollUrl
        {
            get { return _prerollUrl; }
            set { SetProperty(ref _prerollUrl, value); }
        }

        private ArrowDirection _splashArrowDirection;
        public ArrowDirection SplashArrowDirection
        {
            get { return _splashArrowDirection; }
            set { SetProperty(ref _splashArrowDirection, value); }
        }

        private string _preroll_Link;
        public string Preroll_Link
        {
            get { return _preroll_Link; }
            set { SetProperty(ref _preroll_Link, value); }
        }

        private List<PrerollDataInfo> _prerollItems;
        public List<PrerollDataInfo> PrerollItems
        {
            get { return _prerollItems; }
            set { SetProperty(ref _prerollItems, value); }
        }

        #region Commands

        private Command _endPrerollCommand;
        public Command EndPrerollCommand => _endPrerollCommand ?? (_endPrerollCommand = new Command(EndPreroll));
        /// <summary>
        /// Logs media-closed and mission-started for the current mission, then opens the tile's
        /// outro action through the route; the final true argument is passed as the route requires.
        /// </summary>
        public void EndPreroll()
        {
            ExecuteMethod(nameof(EndPreroll), () =>
            {
                API.SegmentAnalytics.TrackMediaClosed(Route.Mission, Action);

                API.SegmentAnalytics.TrackMissionStarted(Route.Mission);

                Route.OpenAction(Route.Tile, Route.Mission, Route.TileOutroAction, true);
            });
        }

        private Command _splashUpCommand;
        public Command SplashUpCommand => _splashUpCommand ?? (_splashUpCommand = new Command(SplashUp));
        /// <summary>
        /// Opens the viewer for the preroll kind: image goes to position 1 on black, link goes to
        /// position 2 on the app's link background. Any other kind leaves the position and
        /// background as they are, but still turns animation off and sends the tracking calls.
        /// </summary>
        public void SplashUp()
        {
            ExecuteMethod(nameof(SplashUp), () =>
            {
                switch (Route.Mission.first_action.preroll_kind)
                {
                    case PreRollKind.image:
                        CarouselPosition = 1;
                        HasPhotoViewerBeenNavigatedTo = true;
                        FullPageBackground = Color.Black;
                        break;
                    case PreRollKind.link:
                        CarouselPosition = 2;
                        HasWebBrowserBeenNavigatedTo = true;
                        FullPageBackground = Core.AppAssumptions.PreRollLinkPageBackgroundColor;
                        break;
                }

                // Turns off carousel animation after the jump to the viewer.
                HasCarouselAnimation = false;

                // Track for Preroll Detail
                TrackPrerollDetail();

                API.SegmentAnalytics.TrackMediaOpened(Route.Mission, Action, false);
            });
        }

        private Command _closePhotoViewerCommand;
        public Command ClosePhotoViewerCommand => _closePhotoViewerCommand ?? (_closePhotoViewerCommand = new Command(ClosePhotoViewer));
        /// <summary>
        /// Logs media-closed, returns to the splash at position 0 and puts back the background that
        /// SplashUp replaced; setting the position to 0 also re-enables swiping.
        /// </summary>
        public void ClosePhotoViewer()
        {
            ExecuteMethod(nameof(ClosePhotoViewer), () =>
            {
                API.SegmentAnalytics.TrackMediaClosed(Route.Mission, Action);

                CarouselPosition = 0;
                FullPageBackground = PrerollBackgroundColor;
            });
        }

        private Command _closeWebviewCommand;
        public Command CloseWebviewCommand => _closeWebviewCommand ?? (_closeWebviewCommand = new Command(CloseWebview));
        /// <summary>
        /// Same steps as ClosePhotoViewer, used to leave the web viewer at position 2.
        /// </summary>
        public void CloseWebview()
        {
            ExecuteMethod(nameof(CloseWebview), () =>
            {
                API.SegmentAnalytics.TrackMediaClosed(Route.Mission, Action);

                CarouselPosition = 0;
                FullPageBackground = PrerollBackgroundColor;
            });
        }

        #endregion

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base notification is raised first; the switch then reacts only to
                // CarouselPosition, so the CanCarouselSwipe change it makes does not match a case
                // and causes no further work here.
                base.OnPropertyChanged(propertyName);
                switch (propertyName)
                {
                    case nameof(CarouselPosition):
                        // Swiping is enabled only on the splash page; any viewer position (1 or 2)
                        // disables it, so leaving a viewer goes through the close commands.
                        if (CarouselPosition == 0)
                        {
                            CanCarouselSwipe = true;
                        }
                        else
                        {
                            CanCarouselSwipe = false;
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// Picks the screen titles from the preroll kind and sends them with a navigation event
        /// labelled from Action. For a kind other than image or link both titles stay empty and are
        /// still sent.
        /// </summary>
        protected void TrackPrerollDetail()
        {
            ExecuteMethod(nameof(TrackPrerollDetail), () =>
            {
                string screenViewTitle = string.Empty;
                string segmentScreenViewTitle = string.Empty;
                switch (Route.Mission.first_action.preroll_kind)
                {
                    case PreRollKind.image:
                        screenViewTitle = "Preroll Photo";
                        segmentScreenViewTitle = "Mission: Preroll Photo";
                        break;
                    case PreRollKind.link:
                        screenViewTitle = "Preroll Link";
                        segmentScreenViewTitle = "Mission: Preroll Link";
                        break;
                }

                // Analytics
                API.Analytics.TrackScreenView(screenViewTitle);
                API.SegmentAnalytics.ScreenView(segmentScreenViewTitle);
                API.Analytics.TrackEvent("navigation", "view", string.Format("Preroll {0}", Action.ToTrackLabel()));
            });
        }

        protected void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                // Action is set first because the tracking methods and the close commands pass it
                // to analytics.
                Action = Route.Mission.first_action;

                // A missing or empty instruction falls back to the localized media message, even
                // for link prerolls.
                if (!string.IsNullOrEmpty(Route.Mission.first_action.preroll_instruction))
                {
                    PrerollInstructions = Route.Mission.first_action.preroll_instruction;
                }
                else
                {
                    PrerollInstructions = Preroll_Media_Splash_Message_Default;
                }
                PrerollBackgroundColor = Route.ActionColor;

                FullPageBackground = PrerollBackgroundColor;

                switch (Route.Mission.first_action.preroll_kind)
                {
                    case PreRollKind.image:
                        // The pattern match fails when GetThumbData returns null or a type other
                        // than AssetThumbData, and that case skips the preroll. When it succeeds,
                        // a null url or size leaves the matching image properties unset.
                        if(Route.Mission.first_action.preroll.GetThumbData() is AssetThumbData prerollAssetThumbData)
                        {
                            if (prerollAssetThumbData.url != null)
                            {
                                // Image
                                var url = Route.Mission.first_action.preroll.GetThumbData().url;
                                PrerollImageSource = url;
                            }

                            if (prerollAssetThumbData.size != null)
                            {
                                // Size
                                PrerollImageHeight = Route.Mission.first_action.preroll.GetThumbData().size.height;
                                PrerollImageWidth = Route.Mission.first_action.preroll.GetThumbData().size.width;
                            }
                        }
                        else
                        {
                            // We don't have a preroll we need to just skip
                            DoSkip();
                        }

                        // Title
                        SplashTitle = Preroll_Media_Splash_Title_Default;

                        // View Link
                        SplashViewKind = Preroll_Media_Splash_ViewMedia;
                        break;
                    case PreRollKind.link:
                        var body = Route.Mission.first_action.preroll_body;
                        // Check to see if this is a valid URL
                        if (!string.IsNullOrEmpty(body))
                        {
                            if (!body.ToLower().StartsWith("http"))
                            {
                                // Make it SSL if we can
                                if (body.Contains("."))
                                {
                                    body = $"https://{body.TrimStart(':').TrimStart('/')}";
                                }
                                else
                                {
                                    // Just clear it
                                    body = string.Empty;
                                }
                            }
                        }

                        // Title
                        SplashTitle = Preroll_Link_Splash_Title_Default;

                        // View Link
                        SplashViewKind = Preroll_Link_Splash_ViewLink;

                        // URL
                        PrerollUrl = body;
                        break;
                    // Any preroll kind other than image or link skips the preroll; the carousel
                    // items below are still built.
                    default:
                        // We don't have a preroll we need to just skip
                        DoSkip();
                        break;
                }

                // The order of these items must match the positions SplashUp and the close
                // commands set: 0 splash, 1 image viewer, 2 web viewer. Each item holds this view
                // model so its page binds to the same state.
                PrerollItems = new List<PrerollDataInfo>
                {
                    new PrerollDataInfo()
                    {
                        PrerollDataType = PrerollViewType.Splash,
                        ViewModel = this
                    },
                    new PrerollDataInfo()
                    {
                        PrerollDataType = PrerollViewType.ImageViewer,
                        ViewModel = this
                    },
                    new PrerollDataInfo()
                    {
                        PrerollDataType = PrerollViewType.WebViewer,
                        ViewModel = this
                    }
                };
            }, null, false);
        }

        #region Events

        /// <summary>
        /// Runs the base appear logic, then records the cover screen view with segment analytics.
        /// </summary>
        public override void OnAppear()
        {
            base.ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();

                API.SegmentAnalytics.ScreenView("Mission: Preroll Cover");
            }, null, false);
        }

        #endregion
    }
}
