/*
 * Extends the profile info with raw JSON strings for devices and languages and an array of child
 * details.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserProfile : UserProfileInfo
	{
		public UserProfile() : base() { }
		
		
		public virtual System.String computing_devices_json { get; set; }
		public virtual System.String languages_json { get; set; }
		public UserChild[] children_details { get; set; }
		

		
	}
}
