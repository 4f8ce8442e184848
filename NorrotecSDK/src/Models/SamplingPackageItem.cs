/*
 * Declares SamplingPackageItem as SamplingPackageItemInfo with no added members.
 */
namespace Norrotec.SDK.Models
{
    public class SamplingPackageItem : SamplingPackageItemInfo
    {
    }
}
