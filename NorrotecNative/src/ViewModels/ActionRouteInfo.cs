/*
 * Carries what an action screen needs: the mission and tile it works on, a colour, and the
 * callbacks run on continue, complete, skip, cancel, error and tile outro. Most callbacks receive
 * this route itself.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native.ViewModels
{
    public class ActionRouteInfo
    {
        public MissionSlimEx Mission { get; set; }
        public Tile Tile { get; set; }
        public Color ActionColor { get; set; }

        public virtual Func<ActionRouteInfo, Task> OnContinueAction { get; set; }
        public virtual Func<ActionRouteInfo, Task> OnCompleteAction { get; set; }
        public virtual Func<ActionRouteInfo, Task> OnSkipAction { get; set; }
        public virtual Func<ActionRouteInfo, Task> OnCancelAction { get; set; }
        public virtual Func<MissionSlimEx, Task> TileOutroAction { get; set; }

        public virtual Func<ActionRouteInfo, Task> OnErrorAction { get; set; }

        /// <summary>
        /// False by default, so fade-in stays on unless a caller sets it.
        /// </summary>
        public bool DisableFadeIn { get; set; } = false;
        public ActionRouteInfo()
        {

        }
    }
}
