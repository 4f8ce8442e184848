/*
 * Concrete partner model that inherits every field and lookup from PartnerInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class Partner : PartnerInfo
    {  
    }
}
