/*
 * Concrete replication record model, inheriting everything from TenantReplicationInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TenantReplication : TenantReplicationInfo
	{
		public TenantReplication()
        {
        }
	}
}
