namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of RegionStateMap in RegionStateMaps table.
    /// This is for passing a RegionStateMap from one endpoint to another.
    /// </summary>
    public class RegionStateMap : RegionStateMapInfo
    {
        // Default constructor
        public RegionStateMap()
        {
        }

    }
}
