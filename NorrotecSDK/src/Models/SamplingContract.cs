/*
 * Declares SamplingContract as SamplingContractInfo with no added members.
 */
namespace Norrotec.SDK.Models
{
    public class SamplingContract : SamplingContractInfo
    {
    }
}
