/*
 * Contract for a profile form section: an initialized flag, async setup, validation and an appear
 * hook.
 */
using System.Threading.Tasks;

namespace Norrotec.Native.ViewModels
{
    public interface IProfileContentViewModel
    {
        bool HasInitialized { get; }

        bool ValidateForm();

        Task InitializeAsync();

        void OnFragmentAppear();
    }
}
