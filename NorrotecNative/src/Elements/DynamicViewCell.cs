/*
 * A ViewCell that hands itself to the view model of a bound RedeemFragmentItem and forwards size
 * invalidation to whatever renderer is set on DynamicCellRenderer.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.Elements
{
    // This is used to be able to resize height of cells dynamically
    public class DynamicViewCell : ViewCell
    {
        public DynamicViewCell()
        {

        }

        public IDynamicCellRenderer DynamicCellRenderer { get; set; }

        protected override void OnBindingContextChanged()
        {
            CoreUtility.ExecuteMethod(nameof(DynamicViewCell) + "." + nameof(OnBindingContextChanged), () => {
                base.OnBindingContextChanged();
                // Any other binding context, or a RedeemFragmentItem with no RedeemViewModel,
                // links nothing. A view model linked earlier keeps its reference when the context
                // changes.
                var bindingContext = BindingContext as RedeemFragmentItem;
                if (bindingContext != null)
                {
                    if (bindingContext.RedeemViewModel != null)
                    {
                        bindingContext.RedeemViewModel.DynamicViewCell = this;
                    }
                }             
            });
        }

        public void InvalidateSize()
        {
            CoreUtility.ExecuteMethod(nameof(DynamicViewCell) + "." + nameof(InvalidateSize), () => {
                // Does nothing until DynamicCellRenderer has been assigned.
                DynamicCellRenderer?.InvalidateSize();
            });
           
        }
    }
}
