/*
 * Drives a single photo-question step of a mission: the user picks or takes a photo, reviews it,
 * optionally adds a caption, and the photo is uploaded and submitted as the action response. The
 * screen is a four-slide carousel (prompt, blank, review, uploading), and the NavigateTo methods
 * move between the slides by setting CarouselPosition. Commands bound from the views call the
 * permission checks, the camera or gallery pickers, review and submit. Submit validates the
 * caption, uploads the photo with UploadPhoto to a pre-signed URL obtained from the SDK, then
 * builds an ActionResponseInput and hands it to ProcessSubmit. A cancellation token that Submit
 * creates is shared with CancelUpload and with the upload loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using Acr.UserDialogs;

using Rg.Plugins.Popup.Services;

using Newtonsoft.Json;

using Plugin.Media;
using Plugin.Media.Abstractions;

using Xamarin.Forms;
using Xamarin.Essentials;

using Norrotec.Native.Controls;
using Norrotec.Native.Controls.Animations;
using Norrotec.Native.Helpers;
using Norrotec.Native.Modals;
using Norrotec.Native.Models;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.Actions.Fragments;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using DevicePlatform = Xamarin.Essentials.DevicePlatform;

namespace Norrotec.Native.ViewModels
{

    ///<summary>
    ///  ViewModel
    ///  <para>
    ///    ViewModel for the photo acquisition actions.
    ///  </para>
    ///</summary>
    public class ActionPhotoAcquisitionViewModel : ActionViewModel<ActionRouteInfo>, ICameraPermission
    {
        #region Constructor
        /// <summary>
        /// Stores the route before InitializeData runs, because InitializeData reads the mission
        /// and its first action from Route.
        /// </summary>
        public ActionPhotoAcquisitionViewModel(INavigation navigation, ActionRouteInfo route) : base("ActionPhotoAcquisitionViewModel", navigation, route, "Photo Acquisition")
        {
            Route = route;
            InitializeData();
        }
        #endregion


        #region Localization
        /// <summary>
        /// Each localized string calls API.Localize with its token and an English fallback on every
        /// read, so the text is looked up again whenever a binding re-reads it.
        /// </summary>
        public string CameraPermissions_Explanation => API.Localize(I18NToken.CameraPermissions_Explanation, "In order to participate in photo questions, our app needs to access your camera.");
        public string Mission_PhotoAcquisition_ResponseRequired => API.Localize(I18NToken.Mission_PhotoAcquisition_ResponseRequired, "You must provide a response");
        public string Mission_PhotoAcquisition_ResponseTooShort => API.Localize(I18NToken.Mission_PhotoAcquisition_ResponseTooShort, "You must provide more text for this item");
        public string Mission_PhotoAcquisition_ResponseTooLong => API.Localize(I18NToken.Mission_PhotoAcquisition_ResponseTooLong, "You must provide less text for this item");
        public string Mission_PhototAcquisition_PhotoRequired => API.Localize(I18NToken.Mission_PhototAcquisition_PhotoRequired, "You must provide a photo");
        public string Mission_PhotoAcquisition_LaunchCamera => API.Localize(I18NToken.Mission_PhotoAcquisition_LaunchCamera, "LAUNCH CAMERA");
        public string Mission_PhotoAcquisition_PleaseTakeALook => API.Localize(I18NToken.Mission_PhotoAcquisition_PleaseTakeALook, "Upload a photo");
        public string Mission_PhotoAcquisition_WeWillAsk => API.Localize(I18NToken.Mission_PhotoAcquisition_WeWillAsk, "We will ask you a question after you upload your photo");
        public string Mission_PhotoAcquisition_LottieMessage_ProcessingPhoto => API.Localize(I18NToken.Mission_PhotoAcquisition_LottieMessage_ProcessingPhoto, "Processing photo...");
        public string Mission_PhotoAcquisition_Retake => API.Localize(I18NToken.Mission_PhotoAcquisition_Retake, "Retake");
        public string Mission_PhotoAcquisition_Next => API.Localize(I18NToken.Mission_PhotoAcquisition_Next, "Next");
        public string Mission_PhotoAcquisition_Submit => API.Localize(I18NToken.Mission_PhotoAcquisition_Submit, "Submit");
        public string Mission_PhotoAcquisition_LottieMessage_Uploading => API.Localize(I18NToken.Mission_PhotoAcquisition_LottieMessage_Uploading, "Uploading...");
        public string Mission_PhotoAcquisition_LottieMessage_UploadError => API.Localize(I18NToken.Mission_PhotoAcquisition_LottieMessage_UploadError, "Uh oh...");
        public string Mission_PhotoAcquisition_UploadError_Title => API.Localize(I18NToken.Mission_PhotoAcquisition_UploadError_Title, "Error");
        public string Mission_PhotoAcquisition_UploadError_Message => API.Localize(I18NToken.Mission_PhotoAcquisition_UploadError_Message, "We've encountered a problem while uploading your photo. Do you want to try again?");
        public string Mission_PhotoAcquisition_UploadError_CancelUpload => API.Localize(I18NToken.Mission_PhotoAcquisition_UploadError_CancelUpload, "Cancel upload");
        public string Mission_PhotoAcquisition_UploadError_TryAgain => API.Localize(I18NToken.Mission_PhotoAcquisition_UploadError_TryAgain, "Try again");
        public string Mission_PhotoAcquisition_LottieMessage_Submitted => API.Localize(I18NToken.Mission_PhotoAcquisition_LottieMessage_Submitted, "Submitted!");
        public string Mission_PhotoAcquisition_CancelUpload_Title => API.Localize(I18NToken.Mission_PhotoAcquisition_CancelUpload_Title, "Are you sure?");
        public string Mission_PhotoAcquisition_CancelUpload_Message => API.Localize(I18NToken.Mission_PhotoAcquisition_CancelUpload_Message, "You are about to cancel the upload process and your photo will be lost. Are you sure you want to cancel?");
        public string Mission_PhotoAcquisition_CancelUpload_Cancel => API.Localize(I18NToken.Mission_PhotoAcquisition_CancelUpload_Cancel, "Cancel upload");
        public string Mission_PhotoAcquisition_CancelUpload_ContinueUpload => API.Localize(I18NToken.Mission_PhotoAcquisition_CancelUpload_ContinueUpload, "Continue upload");
        public string Mission_PhotoAcquisition_Caption => API.Localize(I18NToken.Mission_PhotoAcquisition_Caption, "Type your caption here...");
        public string Mission_PhotoAcquisition_iOS_UploadFromCameraRoll => API.Localize(I18NToken.Mission_PhotoAcquisition_iOS_UploadFromCameraRoll, "Upload from camera roll");
        public string Mission_PhotoAcquisition_Android_UploadFromGallery => API.Localize(I18NToken.Mission_PhotoAcquisition_Android_UploadFromGallery, "Upload from gallery");
        /// <summary>
        /// Chooses the label for the pick-from-library option by platform: Android shows the
        /// gallery wording and every other platform shows the camera-roll wording.
        /// </summary>
        public string Choose_ => DeviceInfo.Platform == DevicePlatform.Android ? Mission_PhotoAcquisition_Android_UploadFromGallery : Mission_PhotoAcquisition_iOS_UploadFromCameraRoll;
        #endregion


        #region Properties

        /// <summary>
        /// Submit replaces the source and its token on every attempt; CancelUpload cancels the
        /// source, and UploadPhoto checks the token once per chunk written.
        /// </summary>
        protected CancellationTokenSource CancellationTokenSource { get; set; }
        protected CancellationToken CancellationToken { get; set; }

        /// <summary>
        /// Filled from the upload info that UploadPhoto requests; its signed_url is the PUT target,
        /// and Submit later serializes the whole object into the UploadedPhoto entry of the
        /// response.
        /// </summary>
        public PreSignedUrl UploadUrl { get; set; }

        private string _uploadingFeedback;
        public string UploadingFeedback
        {
            get => _uploadingFeedback;
            set => SetProperty(ref _uploadingFeedback, value);
        }

        private string _uploadingPercentage;
        /// <summary>
        /// Progress text shown while uploading, such as "32%", rewritten after each chunk in
        /// UploadPhoto.
        /// </summary>
        public string UploadingPercentage
        {
            get => _uploadingPercentage;
            set => SetProperty(ref _uploadingPercentage, value);
        }
        #region Backing

        private int _carouselPosition;
        /// <summary>
        /// Index into Items: 0 is prompt, 1 is blank, 2 is review and 3 is uploading, matching the
        /// order Items is built in.
        /// </summary>
        public int CarouselPosition
        {
            get => _carouselPosition;
            set => SetProperty(ref _carouselPosition, value);
        }

        private bool _hasCarouselAnimation;
        public bool HasCarouselAnimation
        {
            get => _hasCarouselAnimation;
            set => SetProperty(ref _hasCarouselAnimation, value);
        }

        private Color _backgroundColorPage;
        public Color BackgroundColorPage
        {
            get => _backgroundColorPage;
            set => SetProperty(ref _backgroundColorPage, value);
        }

        private Color _backgroundColorPrompt;
        public Color BackgroundColorPrompt
        {
            get => _backgroundColorPrompt;
            set => SetProperty(ref _backgroundColorPrompt, value);
        }

        private FormattedString _missionPrompt;
        public FormattedString MissionPrompt
        {
            get => _missionPrompt;
            set => SetProperty(ref _missionPrompt, value);
        }

        /// <summary>
        /// Falls back to the "DefaultActionColor" resource, or to the given hex color if that
        /// resource is absent, when no route is set.
        /// </summary>
        public Color ActionColor =>
            Route == null ? ResourcesUtility.GetColorResource("DefaultActionColor", Color.FromHex("#3589F9")) : Route.ActionColor;

        private string _responseText;
        public string ResponseText
        {
            get => _responseText;
            set => SetProperty(ref _responseText, value);
        }

        private string _responsePlaceholder;
        public string ResponsePlaceholder
        {
            get => _responsePlaceholder;
            set => SetProperty(ref _responsePlaceholder, value);
        }

        /// <summary>
        /// ResponseMinLength and ResponseMaxLength are set to 10 and 300 in InitializeData;
        /// IsInputValid checks its own bounds of 4 and 250 and does not read these two properties.
        /// </summary>
        private int _responseMinLength;
        public int ResponseMinLength
        {
            get => _responseMinLength;
            set => SetProperty(ref _responseMinLength, value);
        }

        private int _responseMaxLength;
        public int ResponseMaxLength
        {
            get => _responseMaxLength;
            set => SetProperty(ref _responseMaxLength, value);
        }

        private FormattedString _formattedPrompt;
        public FormattedString FormattedPrompt
        {
            get => _formattedPrompt;
            set => SetProperty(ref _formattedPrompt, value);
        }

        /// <summary>
        /// Only caption text counts as having started; a photo that has been taken but has no
        /// caption does not.
        /// </summary>
        public override bool HasStartedAnswering => !String.IsNullOrEmpty(ResponseText);

        private MediaFile _photoFile;
        public MediaFile PhotoFile
        {
            get => _photoFile;
            set => SetProperty(ref _photoFile, value);
        }

        private ImageSource _photoSource;
        public ImageSource PhotoSource
        {
            get => _photoSource;
            set => SetProperty(ref _photoSource, value);
        }

        private int _photoHeight;
        public int PhotoHeight
        {
            get => _photoHeight;
            set => SetProperty(ref _photoHeight, value);
        }

        private int _photoWidth;
        public int PhotoWidth
        {
            get => _photoWidth;
            set => SetProperty(ref _photoWidth, value);
        }

        private string _reviewActionButtonText;
        public string ReviewActionButtonText
        {
            get => _reviewActionButtonText;
            set => SetProperty(ref _reviewActionButtonText, value);
        }

        private bool _reviewHasBeenNavigateTo;
        public bool ReviewHasBeenNavigateTo
        {
            get => _reviewHasBeenNavigateTo;
            set => SetProperty(ref _reviewHasBeenNavigateTo, value);
        }

        private bool _reviewIsBlank;
        /// <summary>
        /// True while the blank slide is shown and false once the review slide is reached.
        /// </summary>
        public bool ReviewIsBlank
        {
            get => _reviewIsBlank;
            set => SetProperty(ref _reviewIsBlank, value);
        }

        private bool _isTextComposerVisible;
        public bool IsTextComposerVisible
        {
            get => _isTextComposerVisible;
            set => SetProperty(ref _isTextComposerVisible, value);
        }

        private LoadingAnimationState _uploadingAnimation;
        public LoadingAnimationState UpoadingAnimation
        {
            get => _uploadingAnimation;
            set => SetProperty(ref _uploadingAnimation, value);
        }

        private List<ActionPhotoAcquisitionDataInfo> _items;
        public List<ActionPhotoAcquisitionDataInfo> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
        #endregion
        #endregion


        #region Methods

        /// <summary>
        /// Prepares the screen once, from the constructor: colors, the prompt text, caption limits
        /// and placeholder, the action, an analytics start event, and the carousel items.
        /// </summary>
        protected void InitializeData() => ExecuteMethod(nameof(InitializeData), () =>
        {
            var action = Route.Mission.first_action;

            BackgroundColorPrompt = ActionColor;
            BackgroundColorPage = ActionColor;

            // With no question text the generic "Upload a photo" prompt is shown; otherwise the
            // question is parsed as markdown with 28 passed as the first argument.
            if (String.IsNullOrEmpty(Route.Mission.first_action.photo.question))
            {
                MissionPrompt = Mission_PhotoAcquisition_PleaseTakeALook;
            }
            else
            {
                MissionPrompt = TextProcessor.ParseMarkDown(28, Route.Mission.first_action.photo.question);
            }

            ResponseMaxLength = 300;
            ResponseMinLength = 10;
            IsTextComposerVisible = false;
            ResponsePlaceholder = Mission_PhotoAcquisition_Caption;

            // Action must be set here, because ReviewPhoto, IsInputValid, UploadPhoto and Submit
            // all read Action.photo or Action.action_id.
            Action = action;

            API.SegmentAnalytics.TrackActionStarted(Route.Mission, Action);

            // The order of these four entries defines the carousel indices used by the NavigateTo
            // methods; reordering them would send each navigation to the wrong slide.
            Items = new List<ActionPhotoAcquisitionDataInfo>
            {
                (new ActionPhotoAcquisitionDataInfo { LayoutType = ActionPhotoLayoutType.Prompt, ViewModel = this }),
                (new ActionPhotoAcquisitionDataInfo { LayoutType = ActionPhotoLayoutType.Blank, ViewModel = this }),
                (new ActionPhotoAcquisitionDataInfo { LayoutType = ActionPhotoLayoutType.Review, ViewModel = this }),
                (new ActionPhotoAcquisitionDataInfo { LayoutType = ActionPhotoLayoutType.Uploading, ViewModel = this }),
            };
        });

        /// <summary>
        /// Moves to the blank slide and clears any previous photo before the picker opens. If
        /// picking is unsupported or the user cancels, the method returns early and the screen
        /// stays on the blank slide with no photo.
        /// </summary>
        protected async Task OpenGallery() => await ExecuteMethodAsync(nameof(OpenGallery), async () =>
        {
            NavigateToBlankFragment();
            ClearPhotoCache();

            await CrossMedia.Current.Initialize();

            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                return;
            }

            // The picked photo is used at the size the picker returns; no size options are passed
            // here.
            PhotoFile = await CrossMedia.Current.PickPhotoAsync();

            if (PhotoFile == null)
            {
                return;
            }

            NavigateToReviewFragment();
            ReviewPhoto();
        });

        /// <summary>
        /// Same flow as OpenGallery, but with the camera. The early return when no camera is
        /// available, or when taking photos is unsupported, leaves the blank slide showing.
        /// </summary>
        protected async Task OpenCamera() => await ExecuteMethodAsync(nameof(OpenCamera), async () =>
        {
            NavigateToBlankFragment();
            ClearPhotoCache();

            await CrossMedia.Current.Initialize();

            if ((!CrossMedia.Current.IsCameraAvailable) || (!CrossMedia.Current.IsTakePhotoSupported))
            {
                return;
            }

            // On Android the photo's larger side is capped at 1280 pixels; on other platforms
            // maxWidth stays null, so no maximum is passed.
            int? maxWidth = null;

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                maxWidth = 1280;
            }

            PhotoFile = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions()
            {
                PhotoSize = PhotoSize.MaxWidthHeight,
                MaxWidthHeight = maxWidth,
                RotateImage = true,
            });

            if (PhotoFile == null)
            {
                return;
            }

            NavigateToReviewFragment();
            ReviewPhoto();
        });

        /// <summary>
        /// Called only after PhotoFile has been set to a non-null file by OpenGallery or
        /// OpenCamera, because it reads PhotoFile.Path.
        /// </summary>
        protected void ReviewPhoto() => ExecuteMethod(nameof(ReviewPhoto), () =>
        {
            ReviewHasBeenNavigateTo = true;

            PhotoSource = ImageSource.FromFile(PhotoFile.Path);

            // When captions are allowed the button reads Next and ReviewAction opens the caption
            // composer; otherwise it reads Submit and ReviewAction submits directly.
            if (Action.photo.allow_caption)
            {
                ReviewActionButtonText = Mission_PhotoAcquisition_Next;
            }
            else
            {
                ReviewActionButtonText = Mission_PhotoAcquisition_Submit;
            }
        });

        /// <summary>
        /// Returns true only when the photo has been fully PUT to the pre-signed URL and the
        /// response has been read. Every failure path sets the error animation and returns false;
        /// the exception paths also show the retry popup.
        /// </summary>
        protected async Task<bool> UploadPhoto() => await ExecuteFunctionAsync(nameof(UploadPhoto), async () =>
        {
            NavigateToUploadingFragment();
            UpoadingAnimation = LoadingAnimationState.start;

            // Asks the SDK for a pre-signed upload target for an image that answers this action,
            // named "mobile_upload.jpg".
            var uploadResult = await API.Application.ExecuteSDK((sdk) => sdk.ProtocolRespond.GetUploadInfoForActionAsync(Route.Mission.brand_id, Route.Mission.mission_id, Action.action_id, AssetType.image, AssetPurpose.action_response, "mobile_upload.jpg")); ;

            // If the request for upload info fails, an error toast is shown and the method returns
            // false without showing the retry popup.
            if (!uploadResult.IsSuccess())
            {
                API.Dialogs.ErrorToast(Text_Generic_Error, uploadResult.GetMessage("Error Processing Request"), TimeSpan.FromSeconds(2));
                UploadingFeedback = Mission_PhotoAcquisition_LottieMessage_UploadError;
                UpoadingAnimation = LoadingAnimationState.error;
                return false;
            }

            UploadingFeedback = Mission_PhotoAcquisition_LottieMessage_Uploading;
            UploadUrl = uploadResult.item;

            PhotoFile.GetStreamWithImageRotatedForExternalStorage();

            try
            {
                using var fileStream = PhotoFile.GetStreamWithImageRotatedForExternalStorage();

                // A raw HttpWebRequest PUT streams the file to the signed URL. The timeout of -1
                // means no timeout. With write buffering turned off, ContentLength must be set
                // before GetRequestStream is called, so the file length is sent up front.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(UploadUrl.signed_url);
                httpWebRequest.Method = "PUT";
                httpWebRequest.ContentType = "application/octet-stream";
                httpWebRequest.Timeout = -1;
                httpWebRequest.AllowWriteStreamBuffering = false;
                httpWebRequest.ContentLength = fileStream.Length;

                // The file is copied in 65536-byte chunks so that cancellation and progress can be
                // handled between writes.
                byte[] buffer = new byte[0x10000];
                int bytesRead = 0;
                int bytesSent = 0;

                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Cancellation is checked before each chunk is written, so once
                        // CancelUpload has been called at most the chunk already read is left
                        // unsent, and the exception reaches the OperationCanceledException
                        // handler.
                        if (CancellationToken.IsCancellationRequested)
                        {
                            CancellationToken.ThrowIfCancellationRequested();
                        }

                        bytesSent += bytesRead;

                        requestStream.Write(buffer, 0, bytesRead);

                        // Progress is the whole-number percentage of bytes sent so far. For a
                        // 200000-byte file the chunks give 65536, 131072, 196608 and 200000 bytes,
                        // shown as 32%, 65%, 98% and 100%.
                        UploadingPercentage = (int)(100.0 * bytesSent / fileStream.Length) + "%"; ;
                    }
                }

                // Reading the response completes the PUT; a server error status raises a
                // WebException here, which the general handler below catches.
                httpWebRequest.GetResponse().Close();

                UploadingFeedback = Mission_PhotoAcquisition_LottieMessage_Submitted;
                UpoadingAnimation = LoadingAnimationState.success;

                // Holds the success animation for two seconds before Submit continues.
                await DelayForAnimation(2000);

                return true;
            }
            catch (OperationCanceledException ex)
            {
                LogError(ex, nameof(UploadPhoto));
                UpoadingAnimation = LoadingAnimationState.error;
                UploadingFeedback = Mission_PhotoAcquisition_LottieMessage_UploadError;
                await DelayForAnimation(2000);
                await OpenErrorPopup();
                // Only the cancellation path disposes the token source; Submit creates a new one
                // on the next attempt.
                CancellationTokenSource.DisposeSafe();
                return false;
            }
            catch (Exception ex)
            {
                LogError(ex, nameof(UploadPhoto));
                UpoadingAnimation = LoadingAnimationState.error;
                UploadingFeedback = Mission_PhotoAcquisition_LottieMessage_UploadError;
                await DelayForAnimation(2000);
                await OpenErrorPopup();
                return false;
            }
        });

        /// <summary>
        /// Offers two choices after a failed upload: the left button returns to the prompt slide,
        /// and the right button runs Submit again, which creates a new token, validates again and
        /// requests fresh upload info.
        /// </summary>
        public async Task OpenErrorPopup() => await ExecuteMethodAsync(nameof(OpenErrorPopup), async () =>
        {
            var popUp = new PopUpView();
            popUp.WindowTitle = Mission_PhotoAcquisition_UploadError_Title;
            popUp.WindowDescription = Mission_PhotoAcquisition_UploadError_Message;
            popUp.LeftButtonText = Mission_PhotoAcquisition_UploadError_CancelUpload;
            popUp.LeftCommand = NavigateToPromptCommand;
            popUp.RightButtonText = Mission_PhotoAcquisition_UploadError_TryAgain;
            popUp.RightCommand = RetryUploadCommand;

            await PopupNavigation.Instance.PushAsync(popUp, true);
        });

        /// <summary>
        /// Creates a fresh cancellation source on every call, including retries, so a cancelled
        /// earlier attempt does not stop the new one. Validation happens before any network work,
        /// and the response is built only after a successful upload.
        /// </summary>
        public virtual async Task Submit() => await ExecuteMethodAsync(nameof(Submit), async () =>
        {
            CancellationTokenSource = new CancellationTokenSource();
            CancellationToken = CancellationTokenSource.Token;

            if (!IsInputValid())
            {
                return;
            }

            // The upload runs on a thread-pool thread, so the property changes it makes during the
            // chunk loop are raised from that thread.
            var photoAcquisitionResult = await Task.Run(async () => await UploadPhoto());

            if (!photoAcquisitionResult)
            {
                return;
            }

            // The upload target is copied into an UploadedPhoto by a JSON round trip, so
            // properties with matching names carry over and the photo reference sent with the
            // response matches what was uploaded.
            var actionResponse = new ActionResponseInput
            {
                action_id = Action.action_id,
                answer_id = Action.photo.answer_id,
                photos = new[]
                {
                    JsonConvert.DeserializeObject<UploadedPhoto>(JsonConvert.SerializeObject(UploadUrl))
                },
                response_value = ResponseText,
                correlation_data = Action.correlation_data,
            };

            await ProcessSubmit(actionResponse);
        });

        /// <summary>
        /// The value is passed straight to Task.Delay, which treats it as milliseconds, so 2000
        /// waits two seconds.
        /// </summary>
        protected async Task DelayForAnimation(int seconds) => await ExecuteMethodAsync(nameof(DelayForAnimation), async () =>
        {
            await Task.Delay(seconds);
        });

        /// <summary>
        /// Runs only when the action allows captions, and then requires a caption of 4 to 250
        /// characters. For example, "abc" (3 characters) fails as too short. Alerts are started
        /// without being awaited, and the method returns false at once.
        /// </summary>
        protected Boolean IsInputValid() => ExecuteFunction(nameof(IsInputValid), () =>
        {
            if (Action.photo.allow_caption)
            {
                if (String.IsNullOrEmpty(ResponseText))
                {
                    _ = API.Dialogs.Alert(Mission_PhotoAcquisition_ResponseRequired, null, null);
                    return false;
                }

                if (ResponseText.Length < 4)
                {
                    _ = API.Dialogs.Alert(Mission_PhotoAcquisition_ResponseTooShort, null, null);
                    return false;
                }

                if (ResponseText.Length > 250)
                {
                    _ = API.Dialogs.Alert(Mission_PhotoAcquisition_ResponseTooLong, null, null);
                    return false;
                }
            }

            return true;
        });

        protected void NavigateToPomptFragment() => ExecuteMethod(nameof(NavigateToPomptFragment), () =>
        {
            CarouselPosition = 0;
        });

        /// <summary>
        /// Clears the review state so no previous photo shows while the picker or camera is open.
        /// </summary>
        protected void NavigateToBlankFragment() => ExecuteMethod(nameof(NavigateToBlankFragment), () =>
        {
            CarouselPosition = 1;
            ReviewIsBlank = true;
        });

        protected void NavigateToReviewFragment() => ExecuteMethod(nameof(NavigateToReviewFragment), () =>
        {
            CarouselPosition = 2;
            ReviewIsBlank = false;
        });

        protected void NavigateToUploadingFragment() => ExecuteMethod(nameof(NavigateToUploadingFragment), () =>
        {
            CarouselPosition = 3;
        });

        /// <summary>
        /// Clears the file and the image shown, so that a cancelled pick leaves no stale photo to
        /// review or upload.
        /// </summary>
        protected void ClearPhotoCache() => ExecuteMethod(nameof(ClearPhotoCache), () =>
        {
            PhotoFile = null;
            PhotoSource = null;
        });
        #endregion


        #region Commands

        private Command _openCameraOrGalleryPopupCommand;
        /// <summary>
        /// Each command is created on first access and cached in its backing field, so bindings
        /// always get the same instance.
        /// </summary>
        public Command OpenCameraOrGalleryPopupCommand => _openCameraOrGalleryPopupCommand ?? (_openCameraOrGalleryPopupCommand = new Command(async () =>
        {
            await OpenCameraOrGalleryPopup();
        }));

        /// <summary>
        /// Shows the popup that offers the camera or gallery choice; this view model is passed in
        /// for its commands.
        /// </summary>
        protected async Task OpenCameraOrGalleryPopup() => await ExecuteMethodAsync(nameof(OpenCameraOrGalleryPopup), async () =>
        {
            var popUp = new PhotoPopupChoiceFragment(this);
            await PopupNavigation.Instance.PushAsync(popUp, true);
        });

        private Command _launchCameraCommand;
        public Command LaunchCameraCommand => _launchCameraCommand ?? (_launchCameraCommand = new Command(async () =>
        {
            await LaunchCamera();
        }));

        /// <summary>
        /// Closes all popups, then checks the camera permission. A denied status does nothing. A
        /// granted status opens the camera. Any other status opens the permission modal, which gets
        /// this view model as its ICameraPermission.
        /// </summary>
        protected async Task LaunchCamera() => await ExecuteMethodAsync(nameof(LaunchCamera), async () =>
        {
            await PopupNavigation.Instance.PopAllAsync(true);

            var cameraResult = await Permissions.CheckStatusAsync<Permissions.Camera>();

            if (cameraResult != PermissionStatus.Denied)
            {
                if (cameraResult == PermissionStatus.Granted)
                {
                    await OpenCamera();
                }
                else
                {
                    OpenPermissionModal();
                }
            }
        });

        private Command _launchGalleryCommand;
        public Command LaunchGalleryCommand => _launchGalleryCommand ?? (_launchGalleryCommand = new Command(async () =>
        {
            await LaunchGallery();
        }));

        /// <summary>
        /// Like LaunchCamera, but for photos. A status that is neither denied nor granted triggers
        /// a system permission request here, not the modal, and the gallery opens only if that
        /// request is granted.
        /// </summary>
        protected async Task LaunchGallery() => await ExecuteMethodAsync(nameof(LaunchGallery), async () =>
        {
            await PopupNavigation.Instance.PopAllAsync(true);

            var readResult = await Permissions.CheckStatusAsync<Permissions.Photos>();

            if (readResult != PermissionStatus.Denied)
            {
                if (readResult == PermissionStatus.Granted)
                {
                    await OpenGallery();
                }
                else
                {
                    if (await Permissions.RequestAsync<Permissions.Photos>() == PermissionStatus.Granted)
                    {
                        await OpenGallery();
                    }
                }
            }
        });

        private Command _closePhotoPopupChoiceCommand;
        public Command ClosePhotoPopupChoiceCommand => _closePhotoPopupChoiceCommand ?? (_closePhotoPopupChoiceCommand = new Command(async () =>
        {
            await ClosePhotoPopupChoice();
        }));

        protected async Task ClosePhotoPopupChoice() => await ExecuteMethodAsync(nameof(ClosePhotoPopupChoice), async () =>
        {
            await PopupNavigation.Instance.PopAsync(true);
        });

        /// <summary>
        /// Starts the modal push without waiting for it, so the caller returns before the modal
        /// appears.
        /// </summary>
        private void OpenPermissionModal() => ExecuteMethodAsync(nameof(OpenPermissionModal), async () =>
        {
            await Navigation.PushModalAsync(new CameraPermissionModal(this));
        });

        private Command _retakeCommand;
        public Command RetakeCommand => _retakeCommand ?? (_retakeCommand = new Command(RetakePhoto));

        /// <summary>
        /// Clears the review flag and starts OpenCamera without awaiting it; OpenCamera then moves
        /// to the blank slide and clears the old photo.
        /// </summary>
        private void RetakePhoto() => ExecuteMethod(nameof(RetakePhoto), () =>
        {
            ReviewHasBeenNavigateTo = false;
            OpenCamera();
        });

        private Command _reviewActionButtonCommand;
        public Command ReviewActionButtonCommand => _reviewActionButtonCommand ?? (_reviewActionButtonCommand = new Command(ReviewAction));

        /// <summary>
        /// Started without being awaited, so the command returns before Submit finishes when
        /// captions are off.
        /// </summary>
        private void ReviewAction() => ExecuteMethodAsync(nameof(ReviewAction), async () =>
        {
            if (Action.photo.allow_caption)
            {
                IsTextComposerVisible = true;
            }
            else
            {
                await Submit();
            }
        });

        private Command _submitCommand;
        public Command SubmitCommand => _submitCommand ?? (_submitCommand = new Command(async () =>
        {
            await Submit();
        }));

        private Command _navigateToPromptCommand;
        public Command NavigateToPromptCommand => _navigateToPromptCommand ?? (_navigateToPromptCommand = new Command(NavigateToPomptFragment));

        private Command _closeKeyboardCommand;
        public Command CloseKeyboardCommand => _closeKeyboardCommand ?? (_closeKeyboardCommand = new Command(CloseKeyboard));

        public void CloseKeyboard() => ExecuteMethod(nameof(CloseKeyboard), () =>
        {

        });

        private Command _cancelUploadCommand;
        public Command CancelUploadCommand => _cancelUploadCommand ?? (_cancelUploadCommand = new Command(CancelUpload));

        /// <summary>
        /// Cancels the source that the current Submit created; the upload loop notices this before
        /// writing its next chunk.
        /// </summary>
        public void CancelUpload() => ExecuteMethod(nameof(CancelUpload), () =>
        {
            CancellationTokenSource.Cancel();
        });

        private Command _retryUploadCommand;
        public Command RetryUploadCommand => _retryUploadCommand ?? (_retryUploadCommand = new Command(async () =>
        {
            await Submit();

        }));
        #endregion


        #region ICameraPermission
        /// <summary>
        /// Supplies the explanation text for the camera permission modal.
        /// </summary>
        public string CameraReason => CameraPermissions_Explanation;

        /// <summary>
        /// Starts OpenCamera without awaiting it, so the call returns before the camera opens.
        /// </summary>
        public void AccessGranted() => ExecuteMethod(nameof(AccessGranted), () =>
        {
            OpenCamera();
        });
        #endregion
    }
}
