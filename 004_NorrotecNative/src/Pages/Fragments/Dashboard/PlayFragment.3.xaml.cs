using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class PlayFragment : DashboardFragment, IGameBoardVisual
    {
    }
}
