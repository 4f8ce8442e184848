using System.Linq;
using Norrotec.SDK;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Stores data to be used for user authentication
	/// </summary>
	public class ExternalLogin
	{
		/// <summary>
		/// the first name of the user
		/// </summary>
		public string first_name { get; set; }
		/// <summary>
		/// The last name of the user
		/// </summary>
		public string last_name { get; set; }
		/// <summary>
		/// the email of the user
		/// </summary>
		public string email { get; set; }
		/// <summary>
		/// the locale of the user. Affects email, mission and profile questionnaire translation
		/// </summary>
		public string locale { get; set; }
		/// <summary>
		/// [deprecated] the timezone of the user.  This must match the mission fielding countries timezones for every country targeted by a campaign in any mission that the user is offered later on.  The value is number or minutes offset from UTC.  Example: 240 for minutes from UTC zone for target of New York, NY.  The country of the user in Norrotec does not matter in this case - the gmt_offset argument from the survey SDKs is always used to decide the user timezone since respondents can travel IRL.
		/// </summary>
		public int timezone { get; set; }
		/// <summary>
		/// the verification system of the user.  Only `provider` and `respondent` are allowed. Norrotec does not need to verify them.
		/// </summary>
		public bool verified { get; set; }
		/// <summary>
		/// the external/vendor ID for this user.  This is the primary key Vendors use to find the user in Norrotec.
		/// </summary>
		public string external_id { get; set; }
		/// <summary>
		/// The authentication token of the user.  This must be used in all requests into the Norrotec APIs in the "Authenticate" headers
		/// </summary>
		public string external_token { get; set; }
	}
}
