/*
 * Concrete mapping model that inherits every field and lookup from PartnerProfileMappingInfo
 * unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerProfileMapping : PartnerProfileMappingInfo
    {  
    }
}
