namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents a Brand Cluster Invite.
    /// </summary>
    public class BrandClusterInvite : BrandClusterInviteInfo
    {
    }
}
