using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Target Group for a Cint Demand Mission
    /// </summary>
    public class CintDemTargetGroup
    {
        /// <summary>
        /// Targetgroup Vissible identifier
        /// </summary>
        public bool is_visible { get; set; }

        /// <summary>
        /// Targetgroup ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// Targetgroup Name
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Targetgroup Business Unit ID
        /// </summary>
        public string business_unit_id { get; set; }

        /// <summary>
        /// Targetgroup Locale
        /// </summary>
        public string locale { get; set; }

        /// <summary>
        /// Targetgroup Collects PII binary
        /// </summary>
        public bool collects_pii { get; set; }

        /// <summary>
        /// Targetgroup Study type Code
        /// </summary>
        public string study_type_code { get; set; }

        /// <summary>
        /// Targetgroup Industry Code
        /// </summary>
        public string industry_code { get; set; }

        /// <summary>
        /// Targetgroup Incidence Rate
        /// </summary>
        public int incidence_rate { get; set; }

        /// <summary>
        /// Targetgroup Project Manager ID
        /// </summary>
        public string project_manager_id { get; set; }

        /// <summary>
        /// Targetgroup Expected Length of Interview
        /// </summary>
        public int expected_length_of_interview_minutes { get; set; }

        /// <summary>
        /// Targetgroup Expected Incidence Rate
        /// </summary>
        public float expected_incidence_rate { get; set; }

        /// <summary>
        /// Targetgroup Fielding Specification
        /// </summary>
        public CintDemFieldingSpecification fielding_specification { get; set; }

        /// <summary>
        /// Targetgroup Filling Goal
        /// </summary>
        public int filling_goal { get; set; }

        /// <summary>
        /// Targetgroup Fielding Assistant Assignment
        /// </summary>
        public CintDemFieldingAssistantAssignment fielding_assistant_assignment { get; set; }

        /// <summary>
        /// Targetgroup Profile
        /// </summary>
        public CintDemProfile profile { get; set; }

        /// <summary>
        /// Targetgroup Job ID
        /// </summary>
        public string job_id { get; set; }
    }

    /// <summary>
    /// Targetgroup Fielding Assistant Assignment
    /// </summary>
    public class CintDemFieldingAssistantAssignment
    {
        /// <summary>
        /// Targetgroup Fielding Assistant Assignment Quota Overlay
        /// </summary>
        public CintDemQuotaOverlay quota_overlay { get; set; }

        /// <summary>
        /// Targetgroup Fielding Assistant Assignment Pricing
        /// </summary>
        public CintDemPricing pricing { get; set; }
    }

    /// <summary>
    /// Targetgroup Fielding Specification
    /// </summary>
    public class CintDemFieldingSpecification
    {
        /// <summary>
        /// Targetgroup Starting Date of the mission
        /// </summary>
        public DateTime start_at { get; set; }

        /// <summary>
        /// Targetgroup Endtime Date of the mission
        /// </summary>
        public DateTime end_at { get; set; }
    }

    /// <summary>
    /// Profile Details for the mission
    /// </summary>
    public class CintDemProfile
    {
        /// <summary>
        /// Targetgroup Profile Adjustment Type
        /// </summary>
        public string profile_adjustment_type { get; set; }

        /// <summary>
        /// Targetgroup Profiling
        /// </summary>
        public List<CintDemProfiling> drafts { get; set; }
    }

    /// <summary>
    /// Quota Overlay for the mission
    /// </summary>
    public class CintDemQuotaOverlay
    {
        /// <summary>
        /// Targetgroup Quota Overlay Prevent OverFill
        /// </summary>
        public bool prevent_overfill { get; set; }

        /// <summary>
        /// Targetgroup Quota Overlay Balance Fill
        /// </summary>
        public bool balance_fill { get; set; }
    }

    /// <summary>
    /// Targetgroup Pricing
    /// </summary>
    public class CintDemPricing
    {
        /// <summary>
        /// A const is static, so Newtonsoft.Json does not write it by default; it is written
        /// as the type field through the property below.
        /// </summary>
        public const string type = "rate_card";

        [JsonProperty(PropertyName = "type")]
        private string type_value { get { return type; } }
    }

    /// <summary>
    /// Profiling for the mission
    /// </summary>
    public class CintDemProfiling
    {
        /// <summary>
        /// Targetgroup Profiling Question ID
        /// </summary>
        public int question_id { get; set; }

        /// <summary>
        /// Targetgroup Profiling Quotas Enabled
        /// </summary>
        public bool quotas_enabled { get; set; }

        /// <summary>
        /// Targetgroup Profiling Conditions
        /// </summary>
        public CintDemConditions conditions { get; set; }

        /// <summary>
        /// Targetgroup Profiling Quotas
        /// </summary>
        public CintDemQuotas quotas { get; set; }
    }

    /// <summary>
    /// Profiling Conditions for the mission
    /// </summary>
    public class CintDemConditions
    {
        /// <summary>
        /// Targetgroup Profiling Condition Description
        /// </summary>
        [JsonProperty(PropertyName = "object")]
        public string condition_description { get; set; }

        /// <summary>
        /// Targetgroup Profiling Condition Data
        /// </summary>
        public List<CintDemConditionDatum> data { get; set; }
    }

    /// <summary>
    /// Profiling Conditions for the mission
    /// </summary>
    public class CintDemConditionDatum
    {
        /// <summary>
        /// Targetgroup Profiling Condition Data ID
        /// </summary>
        public int? id { get; set; }

        /// <summary>
        /// Targetgroup Profiling Condition Data Option
        /// </summary>
        public string option { get; set; }

        /// <summary>
        /// Targetgroup Profiling Condition Data Text
        /// </summary>
        public string text { get; set; }

        /// <summary>
        /// Targetgroup Profiling translated Text
        /// </summary>
        public string text_translated { get; set; }

        /// <summary>
        /// Targetgroup Profiling Condition Data Min Bound (Used for open number entries)
        /// </summary>
        public int? min { get; set; }

        /// <summary>
        /// Targetgroup Profiling Condition Data Max Bound (Used for open number entries)
        /// </summary>
        public int? max { get; set; }
    }

    /// <summary>
    /// Quotas for the mission
    /// </summary>
    public class CintDemQuotas
    {
        /// <summary>
        /// Targetgroup Profiling Quotas Grouped entries. Requires min 3 ical constants/groups set to true for these to make sense as a data group
        /// </summary>
        public List<CintDemQuotaData> grouped { get; set; }

        /// <summary>
        /// Targetgroup Profiling Quotas Ungrouped entries
        /// </summary>
        public List<CintDemQuotaData> ungrouped { get; set; }
    }

    /// <summary>
    /// Quotas Data for the mission
    /// </summary>
    public class CintDemQuotaData
    {
        /// <summary>
        /// Targetgroup Profiling Quotas Index in the overall question
        /// </summary>
        public int index { get; set; }

        /// <summary>
        /// Targetgroup Profiling Quotas Nominal Quota Value
        /// </summary>
        public int quota_nominal { get; set; }

        /// <summary>
        /// Targetgroup Profiling Quotas Quota Percentage
        /// </summary>
        public int quota_percentage { get; set; }
    }
}
