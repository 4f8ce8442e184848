/*
 * A menu row that holds a label, an entry placeholder, the entry text and the command run when the
 * row is tapped.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class MenuEditItem
    {
        public string LabelText { get; set; }
        public string EntryPlaceholder { get; set; }
        public string EntryText { get; set; }
        public Xamarin.Forms.Command OnTappedCommand { get; set; }
    }
}
