/*
 * Concrete template configuration model that inherits every field and lookup from
 * TemplateConfigurationInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateConfiguration : TemplateConfigurationInfo
	{
		public TemplateConfiguration()
        {
        }
	}
}
