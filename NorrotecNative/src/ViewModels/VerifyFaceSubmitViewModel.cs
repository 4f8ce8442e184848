/*
 * Runs the capture and submit step of selfie verification: it takes a front-camera photo, shows
 * it, converts it to JPEG, sends it and then moves on according to the result. OnAppear and
 * RetakeAsync both take the photo and call SubmitAsync. SubmitAsync sends the image and deletes
 * the local file. It then shows an error popup, pushes the smile request after a neutral photo, or
 * asks for completion after the smile photo. The shared ID list gains one entry per accepted
 * photo, and the page supplies animation callbacks that SubmitAsync runs around the server calls.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Modals.Verify;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.Verify;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Plugin.Media.Abstractions;
using Action = System.Action;
namespace Norrotec.Native.ViewModels
{
    public class VerifyFaceSubmitViewModel : BaseViewModel
    {
        #region Members

        MediaFile _mediaFile;
        VisionVerificationKind _faceKind;
        List<Guid> _verificationIDs;
        /// <summary>
        /// Set while a photo is being taken. OnAppear returns early while it is true, so appearing
        /// again during a capture does not start a second one.
        /// </summary>
        bool _isGettingPicture;

        #endregion

        #region Ctors

        public VerifyFaceSubmitViewModel(INavigation navigation,
                                         VisionVerificationKind faceKind,
                                         List<Guid> verificationIDs) : base(nameof(VerifyFaceSubmitViewModel), navigation, string.Empty)
        {
            _faceKind = faceKind;
            _verificationIDs = verificationIDs;
        }

        #endregion

        #region Text Properties

        public string Text_Verify_Retake
        {
            get { return API.Localize(I18NToken.Face_Verification_Retake, "Retake"); }
        }

        public string Text_Verify_Submit
        {
            get { return API.Localize(I18NToken.Face_Verification_Submit, "Submit"); }
        }

        public string Text_Verify_Error
        {
            get { return API.Localize(I18NToken.Face_Verification_Error, "Oops, that didn't work"); }
        }

        public string Text_Verify_Verifying
        {
            get { return API.Localize(I18NToken.Face_Verification_Verifying, "Verifying"); }
        }

        public string Text_Verify_Validating
        {
            get { return API.Localize(I18NToken.Face_Verification_Validating, "Validating"); }
        }

        public string Text_Verify_ProcessingPhoto
        {
            get { return API.Localize(I18NToken.Face_Verification_Processing_Photo, "Processing photo..."); }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Animation hooks set by the view. The Action hooks are invoked with ?. and are skipped
        /// when unset.
        /// </summary>
        public Action StartAnimatingVerify { get; set; }
        public Action StopAnimatingVerify { get; set; }
        public Func<Task> TransitionToDeletingAnimationAsync { get; set; }
        public Func<Task> StartAnimatingDeletingPhotosAsync { get; set; }
        public Action StopAnimatingDeletingPhotos { get; set; }
        /// <summary>
        /// A plain property with no SetProperty call. SubmitAsync sets it before IsProcessing turns
        /// true.
        /// </summary>
        public string ProcessingText { get; set; }

        ImageSource _source;
        public ImageSource Source
        {
            get { return _source; }

            set { SetProperty(ref _source, value); }
        }

        bool _showErrorDisplay;
        public bool ShowErrorDisplay
        {
            get { return _showErrorDisplay; }

            set { SetProperty(ref _showErrorDisplay, value); }
        }

        bool _isProcessing;
        public bool IsProcessing
        {
            get { return _isProcessing; }

            set { SetProperty(ref _isProcessing, value); }
        }

        bool _hasCompletedFirstPicture;
        public bool HasCompletedFirstPicture
        {
            get { return _hasCompletedFirstPicture; }

            set { SetProperty(ref _hasCompletedFirstPicture, value); }
        }

        string _retrievingPhotoText;
        public string RetrievingPhotoText
        {
            get { return _retrievingPhotoText; }

            set { SetProperty(ref _retrievingPhotoText, value); }
        }

        #endregion

        #region Lifecycle

        public override void OnAppear()
        {
            ExecuteMethodAsync(nameof(OnAppear), async () =>
            {
                base.OnAppear();

                if (_isGettingPicture)
                {
                    return;
                }
                _isGettingPicture = true;

                _mediaFile = await TakePhotoAsync(CameraDevice.Front);

                // A null photo pops this page back to the request page, and nothing is submitted.
                if (_mediaFile == null)
                {
                    IsProcessing = false;
                    await Navigation.PopAsync();
                    return;
                }
                RetrievingPhotoText = Text_Verify_ProcessingPhoto;

                // The stream factory reads _mediaFile each time it runs, so after a retake it
                // serves the new file.
                Source = ImageSource.FromStream(() =>
                {
                    return _mediaFile.GetStreamWithImageRotatedForExternalStorage();
                });

                HasCompletedFirstPicture = true;
                _isGettingPicture = false;

                // Submitting starts as soon as the photo is shown, with no button press.
                await SubmitAsync();
            });
        }
        #endregion

        #region Methods 
        public async Task DisplayVerificationErrorAsync()
        {
            await ExecuteMethodAsync(nameof(DisplayVerificationErrorAsync), async () =>
            {
                // The hint follows the kind of photo: neutral for no_smile, smiling for smile.
                FaceVerifyErrorType errorType = FaceVerifyErrorType.NeutralFace;

                if (_faceKind == VisionVerificationKind.smile)
                {
                    errorType = FaceVerifyErrorType.SmilingFace;
                }
                ShowErrorDisplay = true;

                // RetakeAsync is handed to the popup as its Try again action.
                var popup = new VerifyFaceErrorPopup(errorType, RetakeAsync);
                await PopupNavigation.Instance.PushAsync(popup, true);
            });
        }

        #endregion

        #region Retake

        protected async Task RetakeAsync()
        {
            await ExecuteMethodAsync(nameof(RetakeAsync), async () =>
            {
                // Mirrors OnAppear, but the new photo is held in a local until it is known to be
                // non-null, so a null result leaves _mediaFile as it was.
                ShowErrorDisplay = false;

                _isGettingPicture = true;

                var mediaFile = await TakePhotoAsync(CameraDevice.Front);
                if (mediaFile == null)
                {
                    IsProcessing = false;
                    await Navigation.PopAsync();
                    return;
                }

                _mediaFile = mediaFile;

                Source = ImageSource.FromStream(() =>
                {
                    return _mediaFile.GetStreamWithImageRotatedForExternalStorage();
                });

                HasCompletedFirstPicture = true;
                _isGettingPicture = false;

                await SubmitAsync();
            });
        }
        #endregion

        #region Submit

        protected async Task SubmitAsync()
        {
            await ExecuteMethodAsync(nameof(SubmitAsync), async () =>
            {
                // The wording differs by step: "Verifying" for the neutral photo and "Validating"
                // for the smile photo.
                if (_faceKind == VisionVerificationKind.no_smile)
                {
                    ProcessingText = Text_Verify_Verifying;
                }
                else
                {
                    ProcessingText = Text_Verify_Validating;
                }

                IsProcessing = true;
                StartAnimatingVerify?.Invoke();

                byte[] resizedImage = null;
                // The rotated image is copied whole into memory and passed to the platform layer
                // for JPEG encoding. Both streams are disposed when the using blocks end.
                using (var rotatedStream = _mediaFile.GetStreamWithImageRotatedForExternalStorage())
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        await rotatedStream.CopyToAsync(memStream);
                        var bytes = memStream.ToArray();
                        resizedImage = API.ViewPlatform.GetImageAsJpeg(bytes);
                    }
                }

                // A Guid.Empty result is treated below as a failed photo.
                var verificationId = await API.Application.VerifyFaceAsync(_faceKind, resizedImage);

                // The submission is recorded even when the ID is empty.
                API.SegmentAnalytics.TrackVerificationSubmitted(VerificationKind.azure_vision, verificationId.ToString());

                // The local photo is deleted before the result is examined, whether or not it
                // passed. A failure to delete is recorded and logged, but the flow goes on.
                try
                {
                    var path = _mediaFile.Path;
                    if (System.IO.File.Exists(path))
                    {
                        System.IO.File.Delete(path);
                    }
                }
                catch (Exception ex)
                {
                    API.SegmentAnalytics.TrackVerificationError(VerificationKind.azure_vision, ex.Message, ErrorSource.frontend, null, verificationId.ToString());
                    API.Logger.LogError(nameof(SubmitAsync), ex);
                }

                if (verificationId == Guid.Empty)
                {
                    StopAnimatingVerify?.Invoke();
                    IsProcessing = false;
                    await DisplayVerificationErrorAsync();
                }
                else
                {
                    // Accepted IDs accumulate in the list shared with the request pages, one per
                    // accepted photo.
                    _verificationIDs.Add(verificationId);

                    if (_faceKind == VisionVerificationKind.no_smile)
                    {
                        // After the neutral photo, the smile request is pushed with the same list.
                        var page = new VerifyFaceRequestPage(VisionVerificationKind.smile, _verificationIDs);
                        await Navigation.PushAsync(page);
                        StopAnimatingVerify?.Invoke();
                        IsProcessing = false;
                        // Once the new page is pushed, the entry two below the top is this submit
                        // page, so Back from the smile request skips the finished capture. For
                        // example, [Choice, Request(neutral), Submit, Request(smile)] becomes
                        // [Choice, Request(neutral), Request(smile)].
                        Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
                    }                    
                    else
                    {
                        // With the smile photo accepted, the whole list is sent for completion,
                        // and the result decides between the finish page and a retry.
                        var completed = await API.Application.VerifyFaceCompleteAsync(_verificationIDs);
                        if (completed)
                        {
                            // On success, missions are fetched again before the animations run in
                            // sequence: stop verifying, transition, delete-photos animation, stop.
                            // Only then is the completion message broadcast and the finish page
                            // pushed.
                            await API.Application.MissionProtocol.FetchAllMissionsAsync(true);
                            StopAnimatingVerify?.Invoke();
                            await TransitionToDeletingAnimationAsync?.Invoke();
                            await StartAnimatingDeletingPhotosAsync?.Invoke();
                            StopAnimatingDeletingPhotos?.Invoke();

                            MessagingCenter.Send(API.Application, "InstantVerificationCompleted");

                            var page = new VerifyFinishedPage();
                            await Navigation.PushAsync(page);

                            IsProcessing = false;
                        }
                        else
                        {
                            StopAnimatingVerify?.Invoke();
                            // When completion is refused, the smiling hint is shown. The refused
                            // ID is taken out of the list, so a retake replaces it with a new ID.
                            _verificationIDs.Remove(verificationId);
                            var failedVerify = new VerifyFaceErrorPopup(FaceVerifyErrorType.SmilingFace, RetakeAsync);
                            await PopupNavigation.Instance.PushAsync(failedVerify, true);
                            IsProcessing = false;
                        }
                    }
                }
            });

        }
        #endregion
    }

}
