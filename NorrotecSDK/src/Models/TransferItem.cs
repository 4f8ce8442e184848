namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds nothing to TransferItemInfo; it is the hydrated type.
    /// </summary>
    public class TransferItem : TransferItemInfo
    {
        public TransferItem()
        {
        }
    }
} //  end of namespace
