/*
 * Chevron kinds that name a direction and a color; only down has purple_blue and dark_grey forms,
 * and down_black is 0, the default.
 */
namespace Norrotec.Native.Models.UI
{
    public enum ChevronKind
    {
        down_black,
        left_black,
        right_black,
        down_white,
        left_white,
        right_white,
        down_grey,
        left_grey,
        right_grey,
        down_blue,
        left_blue,
        right_blue,
        down_blue_grey,
        left_blue_grey,
        right_blue_grey,
        down_purple_blue,
        down_dark_grey
    }
}
