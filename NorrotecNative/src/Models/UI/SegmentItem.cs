/*
 * A segment choice that pairs an integer ID with its text.
 */
namespace Norrotec.Native.Models.UI
{
    public class SegmentItem
    {
        public int ID { get; set; }
        public string Text { get; set; }

        public SegmentItem()
        {}
    }
}
