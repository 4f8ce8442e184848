/*
 * Challenge states; not_offered is 0 and is the default, and not_started is 3.
 */
namespace Norrotec.Native.Models
{
    public enum ChallengeStatus
    {
        not_offered,
        in_progress,
        completed,
        not_started
    }
}
