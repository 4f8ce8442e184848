/*
 * Extends the blacklist record with address-version flags, an IPRange and two LongRange values.
 */
using System.Net.Sockets;

namespace Norrotec.SDK.Models
{
    public class BlacklistedIP : BlacklistedIPInfo
    {
        public BlacklistedIP() { }

        public bool is_ipv4 { get; set; }

        public bool ipv6_use_b { get; set; }

        public IPRange ip_address_range { get; set; }

        public LongRange ip_address_range_a { get; set; }

        public LongRange ip_address_range_b { get; set; }
    }
}
