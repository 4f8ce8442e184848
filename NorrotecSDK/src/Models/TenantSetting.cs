/*
 * Concrete tenant setting model, inheriting everything from TenantSettingInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TenantSetting : TenantSettingInfo
	{
		public TenantSetting()
        {
        }
	}
}
