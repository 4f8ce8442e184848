/*
 * Info item kinds; Title is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum InfoItemKind
    {
        Title,
        SingleInfoField,
        MultiInfoField
    }
}
