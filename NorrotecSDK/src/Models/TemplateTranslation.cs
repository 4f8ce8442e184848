/*
 * Concrete template translation model, inheriting everything from TemplateTranslationInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateTranslation : TemplateTranslationInfo
	{
		public TemplateTranslation()
        {
        }
	}
}
