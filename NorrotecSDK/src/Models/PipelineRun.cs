/*
 * Concrete pipeline run model that inherits everything from PipelineRunInfo unchanged.
 */
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PipelineRun : PipelineRunInfo
    {  
    }
}
