/*
 * Backs the screen shown once verification is complete, supplying its localized texts and a single
 * command that returns the user to the first page of the navigation stack.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.CS;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class VerifyFinishedViewModel : BaseViewModel
    {
        #region Fields
        Command _toActionsCommand;
        #endregion

        #region Constructors
        public VerifyFinishedViewModel(INavigation navigation) : base("VerifyFinishedViewModel", navigation, string.Empty)
        {
        }
        #endregion

        #region Properties
        public string Text_Title => API.Localize(I18NToken.VerifyFinished_Title, "You're verified!");
        public string Text_Body => API.Localize(I18NToken.VerifyFinished_Body, "Now you can view all Actions and earn rewards. Happy tapping!");
        public string Text_Button => API.Localize(I18NToken.VerifyFinished_Button, "Back to actions");
        #endregion

        #region Commands
        /// <summary>
        /// Built on first read and reused; PopToRootAsync drops every page above the root, not only
        /// this screen.
        /// </summary>
        public Command ToActionsCommand => _toActionsCommand ?? (_toActionsCommand = new Command(async () => await ToActions()));

        protected Task ToActions()
        {
            return ExecuteMethodAsync(nameof(ToActions), () => Navigation.PopToRootAsync());
        }
        #endregion
    }
}
