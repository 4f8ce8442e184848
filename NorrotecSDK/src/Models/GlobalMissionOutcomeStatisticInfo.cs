using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// List of Mission Outcome stats
    /// </summary>
    public class GlobalMissionOutcomeStatisticInfo : SDKModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GlobalMissionOutcomeStatisticInfo() {}

        /// <summary>
        /// Primary key
        /// </summary>
        public virtual System.Guid global_mission_outcome_statistic_id { get; set; }
        /// <summary>
        /// Foreign key into brand.brand_id. Access to the brand.
        /// </summary>
        public virtual System.Guid brand_id { get; set; }
        /// <summary>
        /// Foreign key into GARNERO.Base.Mission.brand_id. Access to the mission.
        /// </summary>
        public virtual System.Guid mission_id { get; set; }
        /// <summary>
        /// Unique ID of the specific filter object a statistic is being generated for. Eg. action_id, or a shaping filter ID for VOE
        /// </summary>
        public virtual System.Guid statistic_object_id { get; set; }
        /// <summary>
        /// Type of a specific filter object. Enum value of {GARNERO.Entity.GQT.BilledUnitTypeEnum}
        /// </summary>
        public virtual StatisticObjectType statistic_object_type { get; set; }
        /// <summary>
        /// Type of a resulting mission outcome category. Enum of {GARNERO.Entity.GQT.MissionOutcome}
        /// </summary>
        public virtual GlobalMissionOutcome mission_outcome { get; set; }
        /// <summary>
        /// Value of calculated statistic
        /// </summary>
        public virtual System.Int32 statistic_value { get; set; }
        /// <summary>
        /// Human readable labels for either ot he 3 types of Mission Outcome categories, or names of any of
        ///  the 4 overall statistics we generate.
        /// </summary>
        public virtual System.String label { get; set; }

        /// <summary>
        /// The two timestamps have no field type and no sort mapping below.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }
        /// <summary>
        /// Enum properties are reported as INT, so filters compare numeric values.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "global_mission_outcome_statistic_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "mission_id": return FieldType.GUID;
                case "statistic_object_id": return FieldType.GUID;
                case "statistic_object_type": return FieldType.INT;
                case "mission_outcome": return FieldType.INT;
                case "statistic_value": return FieldType.INT;
                case "label": return FieldType.STRING;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// No field here uses a ".sort" key; label sorts by its own name, unlike the labels in the
        /// other models.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "global_mission_outcome_statistic_id":
                case "brand_id":
                case "mission_id":
                case "statistic_object_id":
                case "statistic_object_type":
                case "mission_outcome":
                case "statistic_value":
                case "label":
                    return name;
                default:
                    // Unlisted names without a dot, and null, give an empty string.
                    return name == null || name.IndexOf('.') < 0 ? "" : name;
            }
        }
    } //public class GlobalMissionOutcomeStatisticInfo : SDKModel
} // namespace Norrotec.SDK.Models
