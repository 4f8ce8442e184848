/*
 * Concrete pipeline model that inherits everything from PipelineInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class Pipeline : PipelineInfo
    {  
    }
}
