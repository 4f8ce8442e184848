/*
 * Button font kinds; Barlow is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum ButtonFontKind
    {
        Barlow,
        Quicksand
    }
}
