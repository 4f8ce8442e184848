/*
 * Concrete tier config model that inherits every field and lookup from PerformanceTierConfigInfo
 * unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PerformanceTierConfig : PerformanceTierConfigInfo
    {  
    }
}
