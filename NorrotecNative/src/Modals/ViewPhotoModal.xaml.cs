/*
 * Shows a mission's photo in a modal page behind a sequence of Lottie animations. Construction
 * plays the starting animation, and when it ends a looping spinner takes over. The spinner runs
 * until the image-loaded or image-error command hides the animations and shows either the image
 * container or the error animation and label. All handlers share the visibility of these elements,
 * which decides whether the spinner may still start. UI changes are routed through the main-thread
 * helper.
 */
using System;
using Lottie.Forms;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    public partial class ViewPhotoModal : SVGContentPage
    {
        /// <summary>
        /// Created on first access by the matching property, so each property keeps returning the
        /// same Command instance.
        /// </summary>
        private Command _startingAnimationFinishedCommand;
        private Command _imageLoadedCommand;
        private Command _imageErrorCommand;

        public ViewPhotoModal(MissionSlim mission) : base(trackprefix: nameof(ViewPhotoModal))
        {
            InitializeComponent();
            ViewModel = new ViewPhotoModalViewModel(Navigation, mission);
            this.BindingContext = ViewModel;

            // Runs after InitializeComponent because the named animation views only exist once the
            // markup has been loaded.
            StartAnimation();
        }

        public ViewPhotoModalViewModel ViewModel { get; set; }

        public Command StartingAnimationFinishedCommand
        {
            get { return _startingAnimationFinishedCommand ?? (_startingAnimationFinishedCommand = new Command(MiddleAnimation)); }
        }

        protected void MiddleAnimation()
        {
            ExecuteMethodOnMainThread(nameof(MiddleAnimation), () =>
            {
                spinningAna.IsVisible = true;
                // With int.MaxValue repeats, the spinner keeps looping until ImageLoaded pauses it
                // or ImageError hides it.
                spinningAna.RepeatCount = int.MaxValue;
                spinningAna.RepeatMode = default(RepeatMode);
                spinningAna.PlayAnimation();
                // Hiding the starting view also makes the visibility check in
                // startingAna_OnFinishedAnimation skip a second start of the spinner.
                startingAna.IsVisible = false;
            });
        }

        public Command ImageLoadedCommand
        {
            get { return _imageLoadedCommand ?? (_imageLoadedCommand = new Command(ImageLoaded)); }
        }

        protected void ImageLoaded()
        {
            ExecuteMethodOnMainThread(nameof(ImageLoaded), () =>
            {
                startingAna.IsVisible = false;
                
                imageContainer.IsVisible = true;
                // Stops the endless loop set up in MiddleAnimation before the spinner is hidden.
                spinningAna.PauseAnimation();
                spinningAna.IsVisible = false;
            });
        }

        public Command ImageErrorCommand
        {
            get { return _imageErrorCommand ?? (_imageErrorCommand = new Command(ImageError)); }
        }

        protected void ImageError()
        {
            ExecuteMethodOnMainThread(nameof(ImageError), () =>
            {
                // Every other element is hidden, so the error state shows whichever animation was
                // running when loading failed.
                imageContainer.IsVisible = false;
                startingAna.IsVisible = false;
                spinningAna.IsVisible = false;
                errorAna.IsVisible = true;
                errorAna.PlayAnimation();
                errorLabel.IsVisible = true;
            });
        }
        
        protected void StartAnimation()
        {
            ExecuteMethodOnMainThread(nameof(StartAnimation), () =>
            {
                startingAna.IsVisible = true;
                startingAna.PlayAnimation();
            });
        }

        void startingAna_OnFinishedAnimation(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(startingAna_OnFinishedAnimation), () =>
            {
                // The starting animation is already hidden once the image has loaded or failed.
                if (startingAna.IsVisible)
                    MiddleAnimation();
            });
        }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();

                // The view model is told the page appeared only after the base page has handled
                // OnAppearing.
                ViewModel.OnAppear();
            });
        }
    }
}
