/*
 * Declares SamplingBundleItem as SamplingBundleItemInfo with no added members.
 */
namespace Norrotec.SDK.Models
{
    public class SamplingBundleItem : SamplingBundleItemInfo
    {
    }
}
