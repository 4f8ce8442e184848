/*
 * Declares SamplingPackage as SamplingPackageInfo with no added members.
 */
namespace Norrotec.SDK.Models
{
    public class SamplingPackage : SamplingPackageInfo
    {
    }
}
