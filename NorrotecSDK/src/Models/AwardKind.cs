namespace Norrotec.SDK.Models
{
    /// <summary>AwardKind</summary>
    public enum AwardKind
    {
        /// <summary>giftcard</summary>
        giftcard,

        /// <summary>bitcoin</summary>
        bitcoin,
    }
}
