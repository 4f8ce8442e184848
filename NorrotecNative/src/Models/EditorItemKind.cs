/*
 * Editor item kinds: Header through SingleChoice are numbered 0 to 6 implicitly, then Switch is 8,
 * ImageSelector 9 and Button 10.
 */
namespace Norrotec.Native.Models
{
    public enum EditorItemKind
    {
        Header,
        Text,
        EntryField,
        DatePicker,
        TimePicker,
        ListPicker,
        SingleChoice,
        Switch = 8,
        ImageSelector = 9,
        Button = 10
    }
}
