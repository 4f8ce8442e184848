namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A face verification of a user.
    /// </summary>
    public class VisionVerificationInfo : Norrotec.SDK.SDKModel
    {
    }
}
