namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of QuotaField in QuotaFields table.
    /// This is for passing a QuotaField from one endpoint to another.
    /// </summary>
    public class QuotaField : QuotaFieldInfo
    {
        // Default constructor
        public QuotaField()
        {
        }

    }
}
