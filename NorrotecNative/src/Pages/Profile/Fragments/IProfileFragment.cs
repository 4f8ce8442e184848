/*
 * Declares one settable IProfileContentViewModel property for profile fragments.
 */
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    public interface IProfileFragment
    {
        IProfileContentViewModel ViewModel { get; set; }
    }
}
