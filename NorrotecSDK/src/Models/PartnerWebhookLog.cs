/*
 * Concrete webhook log model that inherits every field and lookup from PartnerWebhookLogInfo
 * unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerWebhookLog : PartnerWebhookLogInfo
    {  
    }
}
