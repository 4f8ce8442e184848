/*
 * Extends the profile summary model with three raw JSON string properties, which sit beside the
 * typed query filter, shape and target arrays declared in TargetProfileInfo.
 */
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TargetProfile : TargetProfileInfo
	{
		public TargetProfile()
        {
        }
		
		public virtual string query_filters_json
		{
			get;
			set;
		}

		public virtual string shapes_json
		{
			get;
			set;
		}

		public virtual string profile_targets_json
		{
			get;
			set;
		}
	}
}
