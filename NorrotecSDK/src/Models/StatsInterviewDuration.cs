/*
 * Average, minimum and maximum interview durations, stored as int milliseconds.
 */
namespace Norrotec.SDK.Models
{
    public class StatsInterviewDuration
    {
        public int average_ms { get; set; }

        public int min_ms { get; set; }

        public int max_ms { get; set; }
    }
}
