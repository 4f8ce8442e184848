/*
 * Declares one parameterless UpdateLayout call that returns no result.
 */
namespace Norrotec.Native.ViewModels
{
    public interface IRedeemVisual
    {
        void UpdateLayout();
    }
}
