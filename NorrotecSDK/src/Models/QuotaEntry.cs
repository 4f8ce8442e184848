namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of QuotaEntry in QuotaEntries table.
    /// This is for passing a quotaEntry from one endpoint to another.
    /// </summary>
    public class QuotaEntry : QuotaEntryInfo
    {
        // Default constructor
        public QuotaEntry()
        {
        }

    }
}
