/*
 * Checkbox states that pair on or off with enabled or disabled, plus error; off_disabled is 0.
 */
namespace Norrotec.Native.Models.UI
{
    public enum CheckBoxState
    {
        off_disabled,
        off_enabled,
        on_disabled,
        on_enabled,
        error
    }
}
