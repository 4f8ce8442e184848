/*
 * Concrete parenting model that inherits every field and lookup from ParentingInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class Parenting : ParentingInfo
    {  
    }
}
