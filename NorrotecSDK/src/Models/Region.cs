namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of Region in Regions table.
    /// This is for passing a Region from one endpoint to another.
    /// </summary>
    public class Region : RegionInfo
    {
        // Default constructor
        public Region()
        {
        }

    }
}
