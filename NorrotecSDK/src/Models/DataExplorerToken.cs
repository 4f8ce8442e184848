/*
 * Carries a single string token with no validation or behavior attached.
 */
namespace Norrotec.SDK.Models
{
    public class DataExplorerToken
    {
        public string token { get; set; }
    }
}
