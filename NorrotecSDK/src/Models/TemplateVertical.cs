/*
 * Concrete template-to-vertical link model, inheriting everything from TemplateVerticalInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateVertical : TemplateVerticalInfo
	{
		public TemplateVertical()
        {
        }
	}
}
