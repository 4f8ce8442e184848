/*
 * Concrete tier model that inherits every field and lookup from PerformanceTierInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PerformanceTier : PerformanceTierInfo
    {  
    }
}
