/*
 * Declares SamplingParticipantBundle as SamplingParticipantBundleInfo with no added members.
 */
namespace Norrotec.SDK.Models
{
    public class SamplingParticipantBundle : SamplingParticipantBundleInfo
    {
    }
}
