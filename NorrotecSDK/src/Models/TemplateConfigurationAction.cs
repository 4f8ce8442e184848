/*
 * Concrete configuration action model; its fields and lookups all come from
 * TemplateConfigurationActionInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateConfigurationAction : TemplateConfigurationActionInfo
	{
		public TemplateConfigurationAction()
        {
        }
	}
}
