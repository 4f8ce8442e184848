using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Settings for specifying an external link
	/// </summary>
	public class ExternalLinkSettings
	{

		/// <summary>
		/// If survey.requires_redirect is true, this redirect_success_url will be used on every redirect
		/// </summary>
		public string redirect_success_url { get; set; }

		/// <summary>
		/// If survey.requires_redirect is true, this redirect_screen_out_url will be used on every redirect
		/// </summary>
		public string redirect_screen_out_url { get; set; }

		/// <summary>
		/// If survey.requires_redirect is true, this redirect_mission_closed will be used when a user sees an unavailable mission
		/// </summary>
		public string redirect_mission_closed { get; set; }

		/// <summary>
		/// If survey.requires_redirect is true, this redirect_already_answered will be used when a user has seen the survey.
		/// </summary>
		public string redirect_already_answered { get; set; }

		/// <summary>
		/// Links to show in the footer of the survey with the respondent
		/// </summary>
		public List<ExternalLinkAddress> footer_links { get; set; }

		/// <summary>
		/// Information used in the external share sheet
		/// </summary>
		public string external_link_share_url { get; set; }

		/// <summary>
		/// List of brand profile questions ids to send with the return url
		/// </summary>
		public List<Guid> brand_profile_questions_ids { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public ExternalLinkSettings()
		{

		}
	}
}
