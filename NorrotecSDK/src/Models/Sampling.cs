/*
 * Declares Sampling as SamplingInfo with no added members.
 */
namespace Norrotec.SDK.Models
{
    public class Sampling : SamplingInfo
    {
    }
}
