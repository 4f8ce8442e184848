/*
 * Concrete restriction model that inherits every field and lookup from PackageRestrictionInfo
 * unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PackageRestriction : PackageRestrictionInfo
    {  
    }
}
