/*
 * Dashboard fragment code-behind whose constructor gives its type name to the base view, then
 * loads the XAML layout.
 */
using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class NotificationsFragment : BaseContentView
    {
        public NotificationsFragment() : base(nameof(NotificationsFragment))
        {
            InitializeComponent();
        }
    }
}
