/*
 * Concrete setting model that inherits every field and lookup from PartnerSettingInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerSetting : PartnerSettingInfo
    {  
    }
}
