using System;
using RestSharp.Deserializers;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// One task's progress for a member; completed_utc is null until the task is done, and
    /// progress_total is filled only for counter tasks.
    /// </summary>
    public class LevelTaskProgress
    {
        //
        // Summary:
        //     Level task identifier (guid).
        public Guid level_task_id { get; set; }

        //
        // Summary:
        //     Task name.
        public string task_name { get; set; }

        //
        // Summary:
        //     Task description.
        public string task_description { get; set; }

        //
        // Summary:
        //     Priority for sorting/display purposes.
        public int priority { get; set; }

        //
        // Summary:
        //     Task type: primary, secondary, or extra.
        public string task_type { get; set; }

        //
        // Summary:
        //     Available evaluation types under the HasProgress column.
        public string progress_type { get; set; }

        //
        // Summary:
        //     UTC timestamp when the task was completed (null if not completed).
        public DateTime? completed_utc { get; set; }

        //
        // Summary:
        //     Progress value/ tally for task
        public int? progress_amount { get; set; }

        //
        // Summary:
        //     Progress value/ total available for task. only displayed for tasks with progress_type
        //     'counter'
        public int? progress_total { get; set; }
    }
}
