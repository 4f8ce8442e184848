/*
 * Read-only title, body, and primary and secondary button texts, with a separate Command for each
 * button.
 */
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public interface IErrorPopupViewModel
    {
        string Text_Title { get; }
        string Text_Body { get; }
        string Text_PrimaryButton { get; }
        string Text_SecondaryButton { get; }
        Command PrimaryButtonCommand { get; }
        Command SecondaryButtonCommand { get; }
    }
}
