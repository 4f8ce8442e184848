/*
 * Concrete credit model that inherits every field and lookup from PackageCreditInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PackageCredit : PackageCreditInfo
    {  
    }
}
