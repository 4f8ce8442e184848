/*
 * Reward kinds; not_included is 0, so it is the default value.
 */
namespace Norrotec.Native.Models
{
    public enum RewardsType
    {
        not_included,
        control,
        comms,
        badges,
        prizes
    }
}
