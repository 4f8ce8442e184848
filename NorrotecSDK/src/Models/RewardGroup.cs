/*
 * Describes a reward group with a minimum and maximum points range and its track rewards, and maps
 * its field names to value types and sort fields. RewardGroup adds nothing to RewardGroupInfo.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class RewardGroup : RewardGroupInfo
    {
    }

    public class RewardGroupInfo : SDKModel
    {
        public virtual Guid reward_group_id { get; set; }

        public virtual string reward_group_name { get; set; }

        public virtual int priority { get; set; }

        public int min_points { get; set; }

        public int max_points { get; set; }

        public TrackReward[] track_rewards { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Only the id, name and priority get explicit types; every other name, including
        /// min_points and max_points, falls through to the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "reward_group_id":
                    return FieldType.GUID;
                case "reward_group_name":
                    return FieldType.STRING;
                case "priority":
                    return FieldType.INT;
                default:
                    return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Only reward_group_name gains ".sort"; the other listed names return unchanged. Any
        /// unlisted name without a dot, and null, returns "". For example, "patch_utc" gives ""
        /// while "track_rewards.x" passes through unchanged.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "reward_group_name":
                    return name + ".sort";
                case "reward_group_id":
                case "reward_group_name.sort":
                case "priority":
                case "min_points":
                case "max_points":
                case "track_rewards":
                    return name;
                default:
                    if (name == null) return "";
                    int ix = name.IndexOf('.');
                    if (ix < 0) return "";
                    return name;
            }
        }
    }
}
