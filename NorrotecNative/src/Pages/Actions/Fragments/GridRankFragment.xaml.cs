/*
 * Code-behind for a XAML fragment whose tap handler passes the tapped rank grid's item to a view
 * model found four parents up, which then shows a value selector.
 */
using System;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GridRankFragment
    {
        public GridRankFragment() : base(nameof(GridRankFragment))
        {
            InitializeComponent();
        }

        void Item_Tapped(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(Item_Tapped), () =>
            {
                if (sender is Grid rankGrid)
                {
                    // Depends on exact nesting depth; if the XAML layout changes, this cast fails
                    // and the tap silently does nothing.
                    if (rankGrid.Parent.Parent.Parent.Parent.BindingContext is ActionGridRankViewModel viewModel)
                    {
                        // Passes null if the grid's binding context is not an ActionGridRankItem.
                        viewModel.ShowValueSelector(rankGrid.BindingContext as ActionGridRankItem);
                    }
                }
            });
        }
    }
}
