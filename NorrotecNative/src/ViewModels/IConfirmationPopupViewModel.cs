/*
 * Exposes a title, a body and two button texts, with each action given both as a Func<Task> and as
 * a Command.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public interface IConfirmationPopupViewModel
    {
        string Text_Title { get; }
        string Text_Body { get; }
        string Text_ConfirmButtonText { get; }
        string Text_DenyButtonText { get; }
        Func<Task> ConfirmFunc { get; }
        Func<Task> DenyFunc { get; }
        Command ConfirmCommand { get; }
        Command DenyCommand { get; }
    }
}
