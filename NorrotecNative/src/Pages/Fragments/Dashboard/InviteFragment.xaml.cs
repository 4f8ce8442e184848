/*
 * Dashboard fragment code-behind that hands its own type name to the base view, then loads its
 * XAML layout.
 */
using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class InviteFragment : BaseContentView
    {
        public InviteFragment() : base(nameof(InviteFragment))
        {
            InitializeComponent();
        }
    }
}
