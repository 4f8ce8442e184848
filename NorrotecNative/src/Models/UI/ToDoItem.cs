/*
 * One to-do page entry: its kind, a cell, a to-do view model, header texts, and a button with its
 * text and command. The button starts enabled.
 */
using System.Windows.Input;

namespace Norrotec.Native.Models.UI
{
    public class ToDoItem 
    {
        public ToDoItem()
        {
            IsButtonEnabled = true;
        }

        public ToDoPageKind Kind { get; set; }
        public Cell Cell { get; set; }
        public ViewModels.ToDoViewModel ToDoViewModel { get; set; }
        public string HeaderTitle { get; set; }
        public string HeaderBody { get; set; }
        public ICommand ButtonTappedCommand { get; set; }
        public string ButtonText { get; set; }
        public bool IsButtonEnabled { get; set; }
    }
}
