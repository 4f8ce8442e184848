using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Norrotec.SDK.Security
{
    /// <summary>
    /// Signs a request: "unixSeconds:hex", where hex is the lowercase HMAC-SHA256 of
    /// "apiKey:unixSeconds" keyed with the secret. The server recomputes it with the key's secret
    /// and accepts a time stamp within 300 seconds of its clock.
    /// </summary>
    public class HashedTimeSignatureGenerator
    {
        public string CreateSignature(string apiKey, string apiSecret)
        {
            var unixSeconds = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(CultureInfo.InvariantCulture);
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(apiSecret)))
            {
                var hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(apiKey + ":" + unixSeconds));
                return unixSeconds + ":" + BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
