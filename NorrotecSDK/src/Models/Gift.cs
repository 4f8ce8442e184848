using System.Linq;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Details response from a request for a gift from Project Evolve
	/// </summary>
	public class Gift
	{

		/// <summary>
		/// The name of the gift card
		/// </summary>
		public string name { get; set; }

		/// <summary>
		/// What kind of gift card this was (specific to Project Evolve)
		/// </summary>
		public string type { get; set; }

		/// <summary>
		/// A unique identifier for this gift
		/// </summary>
		public string identifier { get; set; }

		/// <summary>
		/// The gift card system which issued this card
		/// </summary>
		public string system { get; set; }

		/// <summary>
		/// The status of this gift: `ready` (available to use), `pending` (waiting for PE), `sent`(delivered), `failed`(could not be purchased), `used`(already purchased), `expired`(available but stale)
		/// </summary>
		public string status { get; set; }

		/// <summary>
		/// Dollar value of the gift card
		/// </summary>
		public decimal face_value { get; set; }
	}
}
