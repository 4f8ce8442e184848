namespace Norrotec.SDK.Models
{
    /// <summary>CintMissionStatusReason</summary>
    public enum CintMissionStatusReason
    {
        /// <summary>none</summary>
        none,

        /// <summary>incident_rate</summary>
        incident_rate,

        /// <summary>quota_full_rate</summary>
        quota_full_rate,

        /// <summary>drop_out_rate</summary>
        drop_out_rate,

        /// <summary>competion_rate</summary>
        competion_rate,

        /// <summary>misc_quota_rate</summary>
        misc_quota_rate,

        /// <summary>length_of_interview</summary>
        length_of_interview,
    }
}
