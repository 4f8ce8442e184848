namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of RegionClassification in RegionClassifications table.
    /// This is for passing a regionClassification from one endpoint to another.
    /// </summary>
    public class RegionClassification : RegionClassificationInfo
    {
        // Default constructor
        public RegionClassification()
        {
        }

    }
}
