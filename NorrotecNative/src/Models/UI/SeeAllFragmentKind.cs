/*
 * See-all fragment kinds; header is 0, the default value.
 */
namespace Norrotec.Native.Models.UI
{
    public enum SeeAllFragmentKind
    {
        header,
        gift,
        subscription,
        charity
    }
}
