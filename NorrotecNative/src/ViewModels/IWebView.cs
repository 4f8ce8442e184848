/*
 * Declares one async call made on returning from a web view.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public interface IWebView
    {
        Task ReturningFromWebView();
    }
}
