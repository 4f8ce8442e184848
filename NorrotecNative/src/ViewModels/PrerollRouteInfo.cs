/*
 * Route info for preroll flows: the inherited complete and skip callbacks are overridden with
 * error-level Obsolete attributes, so any use of them fails to compile. OpenAction carries the
 * opening delegate instead.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Norrotec.Native.API;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.Api;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    using MissionSlimEx = Models.UI.MissionSlimEx;

    public class PrerollRouteInfo : ActionRouteInfo
    {
        [Obsolete("Do not use this for preroll, it cannot complete", true)]
        public override Func<ActionRouteInfo, Task> OnCompleteAction { get; set; }

        [Obsolete("Do not use this for preroll, it cannot complete", true)]
        public override Func<ActionRouteInfo, Task> OnSkipAction { get; set; }

        /// <summary>
        /// Receives a tile, a mission, a callback on that mission and a flag, and returns the task
        /// to await.
        /// </summary>
        public Func<Tile, MissionSlimEx, Func<MissionSlimEx, Task>, bool, Task> OpenAction { get; set; }
    }
}
