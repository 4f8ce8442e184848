/*
 * TutorialSetting adds nothing to the fields of TutorialSettingInfo.
 */
using Newtonsoft.Json;
using RestSharp;

namespace Norrotec.SDK.Models
{
    public class TutorialSetting : TutorialSettingInfo
    {
    }
}
