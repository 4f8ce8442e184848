/*
 * Concrete consumption model that inherits every field and lookup from PackageConsumptionInfo
 * unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PackageConsumption : PackageConsumptionInfo
    {  
    }
}
