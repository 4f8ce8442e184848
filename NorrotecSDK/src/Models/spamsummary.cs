/*
 * Wraps a single has_spam flag, false until set, in its own type.
 */
namespace Norrotec.SDK.Models
{
	public class SpamSummary
	{
		public bool has_spam { get; set; }

		public SpamSummary()
		{
		}
	}
}
