/*
 * A self-bound popup page whose title, body and button text come from API.Localize with an English
 * string per token. Its close command hands an animated pop of the popup to the inherited
 * ExecuteMethodAsync.
 */
using Rg.Plugins.Popup.Extensions;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InstructionalMessagePopup : Elements.PopupContentPage
    {
        public InstructionalMessagePopup() : base(typeof(InstructionalMessagePopup).Name)
        {
            InitializeComponent();
            // Binding to itself lets the page's bindings read the localized properties and the
            // close command from this page without a separate view model.
            BindingContext = this;
        }

        public string InstructionTitle
        {
            get
            {
                return API.Localize(I18NToken.Instructional_Title, "Tap any tile to start");
            }
        }

        public string InstructionBody
        {
            get
            {
                return API.Localize(I18NToken.Instructional_Description, "Behind every tile is a different question. Every question you answer earns you points toward rewards from your favorite brands.");
            }
        }

        public string ButtonText
        {
            get
            {
                return API.Localize(I18NToken.Instructional_Ok, "Ok");
            }
        }

        Command _closePopupCommand;
        /// <summary>
        /// The command is built on first access and cached in the field, so every later read
        /// returns the same instance.
        /// </summary>
        public Command ClosePopupCommand => _closePopupCommand ?? (_closePopupCommand = new Command(async () => await ClosePopupAsync()));

        protected Task ClosePopupAsync()
        {
            return ExecuteMethodAsync(nameof(ClosePopupAsync), async () =>
            {
                // Passing true animates the popup's removal from the popup stack.
                await Navigation.PopPopupAsync(true);
            }, null, false);
        }
    }
}
