/*
 * Content view that passes its class name to BaseContentView, then loads its XAML layout.
 */
using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Actions.Fragments {
    public partial class PhotoBlankFragment : BaseContentView {
        public PhotoBlankFragment() : base(nameof(PhotoBlankFragment)) {
            InitializeComponent();
        }
    }
}
