using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Specifies an external engagement that should be served in the middle of a Norrotec conversation.
	/// </summary>
	public class ExternalQuestion
	{
		/// <summary>
		/// The PartnerID of the external engagement provider supplied by Norrotec. Ex: 00000000-0000-0000-0000-000000000000. See the Norrotec External Engagement SDKs Confluence Page for more information on this ID.
		/// </summary>
		public Guid? partner_id { get; set; }

		/// <summary>
		/// The Partner Code of the external engagement provider supplied by Norrotec. Ex: '`default`'. See the Norrotec External Engagement SDKs Confluence Page for more information on this ID.
		/// </summary>
		public string partner_code { get; set; }

		/// <summary>
		/// The type of external engagement this is. Ex: '`vendor_activity`'. See the Norrotec External Engagement SDKs Confluence Page for more information on this ID.
		/// </summary>
		public string engagement_type { get; set; }

		/// <summary>
		/// Extra data sent by Norrotec to the external engagement service.  
		/// See the Norrotec External Engagement SDKs Confluence Page for more information on this ID.
		/// </summary>
		public string payload_json { get; set; }
	}
}
