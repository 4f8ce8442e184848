/*
 * Combines a ProfilingQuestionConfiguration with a MissionStandAloneInput for the mission itself.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class ProfilingMissionRequest
    {
        public ProfilingQuestionConfiguration profiling_question_configuration { get; set; }
        public MissionStandAloneInput mission { get; set; }
    }
}
