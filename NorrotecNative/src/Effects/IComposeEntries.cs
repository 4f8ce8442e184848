/*
 * Contract that exposes an Entry, a focus flag, a touch check and PropertyChanged, without
 * inheriting INotifyPropertyChanged.
 */
using System.ComponentModel;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;

namespace Norrotec.Native.Effects
{
    public interface IComposeEntries
    {
        Entry Entry { get; }
        bool ShouldTouchEndEditing(VisualElement touchSourceElement);

        bool HasFocusedEntry { get; }

        event PropertyChangedEventHandler PropertyChanged;
    }
}
