/*
 * Turns a tap on a grid cell into a column selection: the tapped Grid's binding context gives the
 * column, its parent StackLayout's gives the row, and the row selects the column using the popover
 * label.
 */
using System;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GridScaleFragment : BaseContentView
    {
        public GridScaleFragment() : base(nameof(GridScaleFragment))
        {
            InitializeComponent();
        }

        void Column_Tapped(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(Column_Tapped), () =>
            {
                var column = sender as Grid;
                if (column == null)
                {
                    return;
                }

                var item = column.BindingContext as ActionGridScaleColumn;
                // A cell that isn't directly inside a StackLayout, or whose contexts have other
                // types, yields null here and the tap is ignored.
                var row = (column.Parent as StackLayout)?.BindingContext as ActionGridScaleRow;
                if (item == null || row == null)
                {
                    return;
                }

                row.SelectColumn(item, lblPopover);
            });
        }
    }
}
