using System;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Inputs to override certain respondent data like the device platform they used,
    /// what language they understand.
    /// </summary>
    public class ActionResponseOverrideInput
    {
        /// <summary>
        /// The desired language to override so that the SDK can respect imaginary respondent
        /// language.
        /// </summary>
        public string language { get; set; }

        /// <summary>
        /// Optionally you may specify this response was made by an existing User
        /// that you've previously created, this can be useful for example in follow-up studies
        /// to the same group of respondents.
        /// </summary>
        public Guid? user_id { get; set; }

        /// <summary>
        /// The desired device platform to override so that the SDK can respect imaginary respondent
        /// device platform.
        /// </summary>
        public DevicePlatform? device_platform { get; set; }

        /// <summary>
        /// The desired device platform version to override so that the SDK can respect imaginary respondent
        /// device platform version.
        /// </summary>
        public string device_version { get; set; }

        /// <summary>
        /// The desired device platform and version to override so that the SDK can respect imaginary respondent
        /// device platform and version.
        /// </summary>
        public string device_platform_and_version { get; set; }

        /// <summary>
        /// The desired client IP address to override so that the SDK can respect imaginary respondent
        /// client IP address.
        /// </summary>
        public string client_ip { get; set; }

        /// <summary>
        /// The desired device agent to override so that the SDK can respect imaginary respondent
        /// device agent.
        /// </summary>
        public string device_agent { get; set; }

        /// <summary>
        /// The desired client app to override so that the SDK can respect imaginary respondent
        /// client app.
        /// </summary>
        public string client_app { get; set; }

        /// <summary>
        /// The desired UTC started date and time to override.
        /// </summary>
        public DateTime? started_utc { get; set; }

        /// <summary>
        /// The desired UTC completed date and time to override.
        /// </summary>
        public DateTime? completed_utc { get; set; }

        /// <summary>
        /// The desired mission points to override.
        /// </summary>
        public int? mission_points { get; set; }
    }
}
