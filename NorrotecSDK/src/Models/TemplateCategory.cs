/*
 * Concrete category model; all of its fields and lookups come from TemplateCategoryInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateCategory : TemplateCategoryInfo
	{
		public TemplateCategory()
        {
        }
	}
}
