/*
 * Pairs a preroll view type with the preroll view model to show. Both setters go through
 * SetProperty, so a bound view can follow a swap of either one.
 */
using Norrotec.Native.Core;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Models.UI
{
    public class PrerollDataInfo : PropertyClass
    {
        private PrerollViewType _prerollDataType;
        public PrerollViewType PrerollDataType
        {
            get
            {
                return _prerollDataType;
            }
            set
            {
                SetProperty(ref _prerollDataType, value);
            }
        }

        private PrerollViewModel _viewModel;
        public PrerollViewModel ViewModel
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
    }
}
