/*
 * Describes a user by GUID id, email and first and last name; the name keys use camelCase, unlike
 * the snake_case keys elsewhere.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models
{
    using System;
    using Newtonsoft.Json;

    public partial class WochitAuthenticationUser
    {
        [JsonProperty("id")]
        public Guid id { get; set; }

        [JsonProperty("email")]
        public string email { get; set; }

        [JsonProperty("firstName")]
        public string firstName { get; set; }

        [JsonProperty("lastName")]
        public string lastName { get; set; }
    }
}
