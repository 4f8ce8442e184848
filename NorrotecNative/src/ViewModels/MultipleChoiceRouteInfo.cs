/*
 * Extends the action route info with a Variant property that carries a
 * MonadicVariantOpenEndedConfig, so routes for this question type can pass that configuration
 * along.
 */
using System.Runtime.CompilerServices;
using FFImageLoading.Svg.Forms;
using Newtonsoft.Json;
using Plugin.Media.Abstractions;
using Norrotec.Native.API;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.Api;
using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;
using Norrotec.Native.Services;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class MultipleChoiceRouteInfo : ActionRouteInfo
    {
        public MonadicVariantOpenEndedConfig Variant { get; set; }
    }

}
