namespace Norrotec.SDK.Models
{
    /// <summary>
    /// The detail for an AgeClassification tied to a Brand.
    /// </summary>
    public class BrandAgeClassification : BrandAgeClassificationInfo
    {
    }
}
