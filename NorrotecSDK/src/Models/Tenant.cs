/*
 * Concrete tenant model, inheriting everything from TenantInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class Tenant : TenantInfo
	{
		public Tenant()
        {
        }
	}
}
