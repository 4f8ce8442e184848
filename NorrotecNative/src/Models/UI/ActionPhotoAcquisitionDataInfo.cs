/*
 * Pairs an action photo acquisition view model with the layout type used to show it. Both setters
 * go through SetProperty, so replacing either one after binding reaches the base class's change
 * handling.
 */
using Norrotec.Native.Core;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Models.UI
{
    public class ActionPhotoAcquisitionDataInfo : PropertyClass
    {
        private ActionPhotoAcquisitionViewModel _viewModel;
        public ActionPhotoAcquisitionViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                SetProperty(ref _viewModel, value);
            }
        }

        private ActionPhotoLayoutType _layoutType;
        public ActionPhotoLayoutType LayoutType
        {
            get
            {
                return _layoutType;
            }
            set
            {
                SetProperty(ref _layoutType, value);
            }
        }
    }
}
