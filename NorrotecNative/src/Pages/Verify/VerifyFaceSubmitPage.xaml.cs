/*
 * Runs the face-verification submit screen, whose view model drives the on-screen animations
 * through delegates assigned in the constructor. Two repeating "dots" animations append periods to
 * the suffix label until their own stop flag is set. A cross-fade changes the status text from
 * validation complete to deleting photos. A timed image transition then plays for photo deletion.
 * OnAppearing clears both flags and OnDisappearing sets them, so any running dots loop ends once
 * the page leaves the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Verify
{
    public partial class VerifyFaceSubmitPage : BaseContentPage
    {
        /// <summary>
        /// The suffix cycles "", ".", "..", "..." and then back to "", advancing one step every 300
        /// ms.
        /// </summary>
        private const int MAX_PERIODS = 3;
        private const char PROCESSING_SUFFIX = '.';

        /// <summary>
        /// The do-while loops check these flags only after each tick, so each loop body runs at
        /// least once even if its flag is already set.
        /// </summary>
        bool _shouldStopAnimatingVerify;
        bool _shouldStopAnimationDeletingPhotos;

        public VerifyFaceSubmitViewModel ViewModel { get; private set; }

        public string Text_Verify_DeletingPhotos
        {
            get { return API.Localize(I18NToken.Face_Verification_DeletingPhotos, "Deleting photos for your privacy"); }
        }

        public string Text_Verify_ValidationComplete
        {
            get { return API.Localize(I18NToken.Face_Verification_ValidationComplete, "Validation Complete"); }
        }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();

                // Clearing the flags lets the loops run again when the page reappears. Without
                // this, a flag left set by an earlier disappear would end a new loop after its
                // first tick.
                _shouldStopAnimationDeletingPhotos = false;
                _shouldStopAnimatingVerify = false;

                ViewModel.OnAppear();
            });
        }

        protected override void OnDisappearing()
        {
            ExecuteMethod(nameof(OnDisappearing), () =>
            {
                base.OnDisappearing();

                _shouldStopAnimatingVerify = true;
                _shouldStopAnimationDeletingPhotos = true;
            });
        }

        public VerifyFaceSubmitPage(VisionVerificationKind faceKind, List<Guid> verificationIDs) : base("VerifyFaceSubmitPage")
        {
            InitializeComponent();

            ViewModel = new VerifyFaceSubmitViewModel(Navigation, faceKind, verificationIDs);

            BindingContext = ViewModel;

            // The view model has no reference to the page's labels or images, so it reaches them
            // only through these callbacks.
            ViewModel.StartAnimatingVerify = StartAnimatingVerify;
            ViewModel.StopAnimatingVerify = StopAnimatingVerify;
            ViewModel.TransitionToDeletingAnimationAsync = TransitionToDeletingPhotosAnimationAsync;
            ViewModel.StartAnimatingDeletingPhotosAsync = StartAnimatingDeletingPhotosAsync;
            ViewModel.StopAnimatingDeletingPhotos = StopAnimatingDeletingPhotos;
        }

        void StartAnimatingVerify()
        {
            ExecuteMethod(nameof(StartAnimatingVerify), () =>
            {
                processingText.Text = ViewModel.ProcessingText;

                CoreUtility.FireAndForgetTask(async () =>
                {
                    // The loop is posted to the main thread because it changes label text.
                    // Awaiting the delay there yields between ticks instead of blocking the UI.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        do
                        {
                            // With "..." the count is 3, which is not below MAX_PERIODS, so the
                            // label is cleared rather than extended.
                            if (suffixText.Text.Count(t => t == PROCESSING_SUFFIX) < MAX_PERIODS)
                                suffixText.Text += PROCESSING_SUFFIX.ToString();
                            else
                                suffixText.Text = string.Empty;

                            await Task.Delay(300);

                        } while (!_shouldStopAnimatingVerify);
                    });
                });
            });
        }

        void StopAnimatingVerify()
        {
            ExecuteMethod(nameof(StopAnimatingVerify), () =>
            {
                // This only raises the flag, so the loop can still run one more tick and stops
                // within about 300 ms.
                _shouldStopAnimatingVerify = true;
            });
        }

        Task TransitionToDeletingPhotosAnimationAsync()
        {
            return ExecuteMethodAsync(nameof(TransitionToDeletingPhotosAnimationAsync), async () =>
            {
                processingText.Text = Text_Verify_ValidationComplete;
                suffixText.Text = string.Empty;

                // The completion text stays visible for one second. The text is then swapped while
                // the layout is faded out, so the change is never seen mid-fade.
                await Task.Delay(1000);

                await processingTextLayout.FadeTo(0, 350);

                processingText.Text = Text_Verify_DeletingPhotos;
                suffixText.Text = string.Empty;

                await processingTextLayout.FadeTo(1, 350);
            });
        }

        Task StartAnimatingDeletingPhotosAsync()
        {
            return ExecuteMethodAsync(nameof(StartAnimatingDeletingPhotosAsync), async () =>
            {
                // The dots loop runs on its own while this method continues with the timed image
                // transition below.
                CoreUtility.FireAndForgetTask(async () =>
                {

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        do
                        {
                            if (suffixText.Text.Count(t => t == PROCESSING_SUFFIX) < MAX_PERIODS)
                                suffixText.Text += PROCESSING_SUFFIX.ToString();
                            else
                                suffixText.Text = string.Empty;

                            await Task.Delay(300);

                        } while (!_shouldStopAnimationDeletingPhotos);
                    });
                });

                // The image swap begins two seconds after the dots start.
                await Task.Delay(2000);

                var t1 = processingImage.FadeTo(0, 250);
                var t2 = deletingPhotosImage.FadeTo(1, 250);
                var t3 = deletingPhotosImage.ScaleTo(1.75, 250);

                // The three animations run at the same time, each lasting 250 ms.
                await Task.WhenAll(t1, t2, t3);

                // The dots stop before the final fades. The returned task completes when the
                // longer 1000 ms text fade ends.
                StopAnimatingDeletingPhotos();

                var t4 = deletingPhotosImage.FadeTo(0, 700);
                var t5 = processingTextLayout.FadeTo(0, 1000);

                await Task.WhenAll(t4, t5);
            });
        }

        void StopAnimatingDeletingPhotos()
        {
            ExecuteMethod(nameof(StopAnimatingDeletingPhotos), () =>
            {
                _shouldStopAnimationDeletingPhotos = true;
            });
        }
    }
}
