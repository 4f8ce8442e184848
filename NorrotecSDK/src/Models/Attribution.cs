namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A Classification Dimension record.
    /// </summary>
    public class Attribution : AttributionInfo
    {
    }
}
