/*
 * A menu divider whose content comes wholly from compiled XAML; the code only passes its class
 * name as trackPrefix.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuDividerItem : BaseContentView
    {
        public MenuDividerItem() : base(trackPrefix : nameof(MenuDividerItem))
        {
            InitializeComponent();
        }
    }
}
