/*
 * Shows a popup with a title and two body texts bound from its own properties, and closes it with
 * an animated pop through a lazily created command.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Norrotec.Native.Elements;
using Xamarin.Forms;

namespace Norrotec.Native.Modals
{
  public partial class DashboardLearnMorePopup : PopupContentPage
  {
    private Command _closePopupCommand;

    public DashboardLearnMorePopup(string title, string body1, string body2) : base("DashboardLearnMorePopup")
    {
      InitializeComponent();

      Text_Title = title;
      Text_Body1 = body1;
      Text_Body2 = body2;

      // The text properties raise no change notification, so they are filled before the page
      // becomes its own binding context.
      BindingContext = this;
    }

    public string Text_Title { get; set; }
    public string Text_Body1 { get; set; }
    public string Text_Body2 { get; set; }

    #region COMMANDS

    /// <summary>
    /// Created on first read and reused after.
    /// </summary>
    public Command ClosePopupCommand => _closePopupCommand ?? (_closePopupCommand = new Command(async () => { await ClosePopupAsync(); }));

    #endregion

    #region COMMAND EXECUTIONS

    protected Task ClosePopupAsync()
    {
      return ExecuteMethodAsync(nameof(ClosePopupAsync), () => Navigation.PopPopupAsync(true), null, false);
    }

    #endregion
  }
}
