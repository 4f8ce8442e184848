/*
 * Concrete partner-user model that inherits every field and lookup from PartnerUserInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerUser : PartnerUserInfo
    {  
    }
}
