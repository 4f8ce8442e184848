namespace Norrotec.SDK.Models.Responses
{
    /// <summary>
    /// An active brand cluster group.
    /// </summary>
    public class BrandClusterGroupData
    {
    }
}
