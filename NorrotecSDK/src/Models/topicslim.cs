/*
 * Wraps a single overridable topic_name string, null until set.
 */
namespace Norrotec.SDK.Models
{
	public class TopicSlim
	{
		public TopicSlim()
		{
		}

		public virtual string topic_name { get; set; }
	}
}
