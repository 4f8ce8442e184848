/*
 * Abstract base for the rows of a child list. It adds nothing to PropertyClass.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public abstract class ChildItemBase :PropertyClass
    {
        protected ChildItemBase()
        {
        }
    }
}
