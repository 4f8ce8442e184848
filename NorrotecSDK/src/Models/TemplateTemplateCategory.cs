/*
 * Concrete template-to-category link model, inheriting everything from
 * TemplateTemplateCategoryInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateTemplateCategory : TemplateTemplateCategoryInfo
	{
		public TemplateTemplateCategory()
        {
        }
	}
}
