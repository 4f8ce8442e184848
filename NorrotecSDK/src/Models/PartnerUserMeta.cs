/*
 * Concrete partner-user metadata model that inherits every field and lookup from
 * PartnerUserMetaInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerUserMeta : PartnerUserMetaInfo
    {  
    }
}
