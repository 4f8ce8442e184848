/*
 * A plain pair of long values named gte and lte, with no check between them.
 */
namespace Norrotec.SDK.Models
{
	public class LongRange
	{
		public long gte { get; set; }
		public long lte { get; set; }
	}
}
