/*
 * Contract with one parameterless InvalidateSize call that returns no result.
 */
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Norrotec.Native.Elements
{
    public interface IDynamicCellRenderer
    {
        void InvalidateSize();
    }
}
