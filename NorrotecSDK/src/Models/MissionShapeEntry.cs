/*
 * One named value in a mission shape, paired with its decimal percentage.
 */
namespace Norrotec.SDK.Models
{
    public class MissionShapeEntry
    {
        public string value { get; set; }
        public string name { get; set; }
        public decimal percentage { get; set; }

        public MissionShapeEntry()
        {
        }
    }
}
