using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Utils;
using Norrotec.Native.ViewModels.ActionViewModels;

namespace Norrotec.Native.Pages.Actions
{
    public partial class ActionGridRankPage : Elements.SVGContentPage
    {
    }
}
