/*
 * Optional context values for a response: language, user, device details, client IP, agent and
 * app, start and completion times for the action and the mission, mission points and a JSON
 * string. Every value type here is nullable, so an unset field is null rather than a default.
 * ActionResponseInput and SkipAnswerInput both carry this type as overrides.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class RespondContextOverrideInput
    {
        public string language { get; set; }
        public Guid? user_id { get; set; }
        public DevicePlatform? device_platform { get; set; }
        public string device_version { get; set; }
        public string device_platform_and_version { get; set; }
        public string client_ip { get; set; }
        public string device_agent { get; set; }
        public string client_app { get; set; }
        public System.DateTime? started_utc { get; set; }
        public System.DateTime? completed_utc { get; set; }
        public System.DateTime? mission_started_utc { get; set; }
        public System.DateTime? mission_completed_utc { get; set; }
        public int? mission_points { get; set; }
        public string unpacked_correlation_data_json { get; set; }
    }
}
