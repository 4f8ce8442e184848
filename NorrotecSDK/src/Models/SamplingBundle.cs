/*
 * Declares SamplingBundle as SamplingBundleInfo with no added members.
 */
namespace Norrotec.SDK.Models
{
    public class SamplingBundle : SamplingBundleInfo
    {
    }
}
