/*
 * Learn card emblem kinds; none is 0, the default value.
 */
namespace Norrotec.Native.Models.UI
{
    public enum LearnCardEmblemKind
    {
        none,
        shield,
        clock,
        caution
    }
}
