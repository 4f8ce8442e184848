/*
 * To-do page kinds; CellFragment is 0, the default value.
 */
namespace Norrotec.Native.Models.UI
{
    public enum ToDoPageKind
    {
        CellFragment,

        InProgressHeader,

        GetVerified
    }
}
