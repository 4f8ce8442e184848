/*
 * Concrete estimation model that inherits every field and lookup from PartnerEstimationInfo
 * unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerEstimation : PartnerEstimationInfo
    {  
    }
}
