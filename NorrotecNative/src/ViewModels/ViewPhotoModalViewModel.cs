/*
 * Backs a modal that displays a mission's preroll photo, copying the thumbnail's source and size
 * from the first action into bindable properties at construction. It reports the media as opened
 * when created and as closed before popping the modal. It also records a screen view on each
 * appearance.
 */
using System;
using Norrotec.Native;
using Norrotec.Native.CS;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native.ViewModels
{
    public class ViewPhotoModalViewModel : BaseViewModel
    {
        #region Fields
        MissionSlim _mission;
        ActionSlim _action;
        ImageSource _photoSource;
        int _photoHeight;
        int _photoWidth;
        Command _closeCommand;
        #endregion

        #region Constructors
        public ViewPhotoModalViewModel(INavigation navigation, MissionSlim mission) : base("ViewPhotoModalViewModel", navigation, "Preroll Photo")
        {
            _mission = mission;
            _action = mission.first_action;
            // GetThumbData may return null; then PhotoSource becomes null and both dimensions fall
            // back to 0, so the view receives no image and a zero size instead of an exception.
            AssetThumbData data = _mission.first_action.preroll.GetThumbData();
            PhotoSource = data?.url;
            PhotoHeight = data?.size.height ?? 0;
            PhotoWidth = data?.size.width ?? 0;

            // Called once per instance, so the opened event is not repeated when the page
            // reappears.
            Initialize();
        }
        #endregion

        #region Properties
        public string Text_Photo_Error => API.Localize(I18NToken.PhotoModal_Error_Text, "Uh oh...");
        public ImageSource PhotoSource
        {
            get => _photoSource;
            set => SetProperty(ref _photoSource, value);
        }
        public int PhotoHeight
        {
            get => _photoHeight;
            set => SetProperty(ref _photoHeight, value);
        }
        public int PhotoWidth
        {
            get => _photoWidth;
            set => SetProperty(ref _photoWidth, value);
        }
        #endregion

        #region Commands
        /// <summary>
        /// Created on first read and reused; closing tracks the closed event before popping, so the
        /// event is sent even if the pop fails.
        /// </summary>
        public Command CloseCommand => _closeCommand ?? (_closeCommand = new Command(CloseViewPhotoModal));
        public void CloseViewPhotoModal()
        {
            ExecuteMethodAsync(nameof(CloseViewPhotoModal), async () =>
            { 
                API.SegmentAnalytics.TrackMediaClosed(_mission, _action);
                await Navigation.PopModalAsync();
            });
        }
        #endregion

        #region Methods
        public void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                API.SegmentAnalytics.TrackMediaOpened(_mission, _action, true);
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Mission: Preroll Photo");
            });
        }
        #endregion
    }
}
