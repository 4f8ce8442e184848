namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Common base for quota models.
    /// </summary>
    public class QuotaBase : SDKModel
    {
        // Default constructor
        public QuotaBase()
        {
        }
    }
}
