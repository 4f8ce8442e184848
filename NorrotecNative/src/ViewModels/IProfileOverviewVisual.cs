/*
 * Declares one async call that shows a profile component and returns a Task to await.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Services;
using Norrotec.Native.Pages.General;

namespace Norrotec.Native.ViewModels
{
    public interface IProfileOverviewVisual
    {
        Task ShowProfileComponentAsync();
    }
}
