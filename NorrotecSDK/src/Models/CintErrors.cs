/*
 * Pairs a field name with a message text.
 */
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class CintErrors
	{
		public string field { get; set; }
		public string message { get; set; }
	}
}
