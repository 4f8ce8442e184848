namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Hydrated form of TransferInfo, adding no members of its own.
    /// </summary>
    public class Transfer : TransferInfo
    {
        public Transfer()
        {
        }
    }
} //  end of namespace
