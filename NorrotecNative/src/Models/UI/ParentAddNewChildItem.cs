/*
 * A child-list row that only carries the text for adding a new child.
 */
namespace Norrotec.Native.Models.UI
{
	public class ParentAddNewChildItem : ChildItemBase
	{
		public ParentAddNewChildItem()
		{
		}

		public string AddChildText { get; set; }
	}
}
