/*
 * Verify emblem kinds; none is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum VerifyEmblemKind
    {
        none,
        star,
        clock,
        caution
    }
}
