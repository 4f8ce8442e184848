/*
 * Concrete template model that adds nothing to TemplateInfo beyond its own constructor.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class Template : TemplateInfo
	{
		public Template()
        {
        }
	}
}
