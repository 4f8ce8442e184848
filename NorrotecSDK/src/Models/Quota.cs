namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of Quota in Quotas table.
    /// This is for passing a quota from one endpoint to another.
    /// </summary>
    public class Quota : QuotaInfo
    {
        // Default constructor
        public Quota()
        {
        }

    }
}
