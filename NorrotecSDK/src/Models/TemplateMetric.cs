/*
 * Concrete metric model; all of its fields and lookups come from TemplateMetricInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateMetric : TemplateMetricInfo
	{
		public TemplateMetric()
        {
        }
	}
}
