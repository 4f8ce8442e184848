/*
 * Shows a popup whose title, body and button label come from the constructor, and binds the page
 * to itself. Its close command pops the popup from the navigation stack through the inherited
 * ExecuteMethodAsync.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformationPopup : PopupContentPage
    {
        Command _closePopupCommand;

        #region Constructors

        public InformationPopup(string title, string body, string button) : base(nameof(InformationPopup))
        {
            InitializeComponent();

            Text_Title = title;
            Text_Body = body;
            Text_Button = button;

            // These auto-properties raise no change notifications, so they are set before the
            // binding context and the bindings read them when it is assigned.
            BindingContext = this;
        }

        #endregion

        public string Text_Title { get; set; }
        public string Text_Body { get; set; }
        public string Text_Button { get; set; }

        /// <summary>
        /// The command is created on first access, and the same instance is returned after that.
        /// </summary>
        public Command ClosePopupCommand => _closePopupCommand ?? (_closePopupCommand = new Command(async() => await ClosePopupAsync()));
         
        protected async Task ClosePopupAsync()
        {
            await ExecuteMethodAsync(nameof(ClosePopupAsync), () => Navigation.PopPopupAsync());
        }
    }
}
