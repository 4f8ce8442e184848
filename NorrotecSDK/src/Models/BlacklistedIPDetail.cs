/*
 * A plain result shape: an address, whether access is allowed, and a specific-blacklist flag.
 */
namespace Norrotec.SDK.Models
{
    public class BlacklistedIPDetail
    {
        public string ip_address { get; set; }

        public bool allow_access { get; set; }

        public bool was_specific_blacklist { get; set; }
    }
}
