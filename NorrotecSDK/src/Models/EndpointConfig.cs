using System.Linq;
using Norrotec.SDK;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Used to configure queue/service calls
	/// </summary>
	public class EndpointConfig
	{
		/// <summary>
		/// How much staleness to allow when data is available locally.  0 seconds will ensure no stale results.  -1 seconds will ensure no data is returned unless it is found in the local redis cache.  (Very quick, but stale)
		/// </summary>
		public int StaleSeconds { get; set; }

		/// <summary>
		/// How many records to return for a list
		/// </summary>
		public int PageSize { get; set; }

		/// <summary>
		/// The maximum number of results to return from a scroll that `count` is requested for.  0 means no maximum
		/// </summary>
		public int ScrollThresholdSize { get; set; }

		/// <summary>
		/// How large a list must be to allow scrolling
		/// </summary>
		public int ScrollThresholdCount { get; set; }
	}
}
