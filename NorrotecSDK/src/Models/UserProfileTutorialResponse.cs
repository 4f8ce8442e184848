/*
 * Carries one tutorial response: the tutorial map kind, the responder's id and the response value
 * as a string.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserProfileTutorialResponse
	{
		public UserProfileTutorialResponse() : base() { }
		
		
		public TutorialMapKind tutorial_map_kind { get; set; }
		public System.Guid responder_id { get; set; }
		public System.String response_value { get; set; }
		
		
	}
}
