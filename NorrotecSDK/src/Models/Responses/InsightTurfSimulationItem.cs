#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Includes information about Turf Simulation item.
    /// </summary>
    public partial class InsightTurfSimulationItem
    {
      /// <summary>
      /// The identifier of the answer.
      /// </summary>
      [JsonProperty("answer_id")]
      [Description("The identifier of the answer.")]
      public Guid answer_id { get; set; }

      /// <summary>
      /// The text of the answer.
      /// </summary>
      [JsonProperty("answer_text")]
      [Description("The text of the answer.")]
      public string answer_text { get; set; }

      /// <summary>
      /// The number of times the answer was selected.
      /// </summary>
      [JsonProperty("count")]
      [Description("The number of times the answer was selected.")]
      public int count { get; set; }

      /// <summary>
      /// Input value for this answer in the simulation, as a decimal so fractional weights keep
      /// their precision. Reach and frequency below are relative to the study's respondents; for
      /// example 40 reached out of 200 respondents gives a frequency of 0.2. Values stay decimal so
      /// the service's fractional numbers round-trip unchanged. Incremental reach is the gain over
      /// the previous item, so the order of the items matters when summing them.
      /// </summary>
      [JsonProperty("input")]
      public decimal input { get; set; }

      /// <summary>
      /// The number of new people reached after showing the answer to the specified respondent count.
      /// </summary>
      [JsonProperty("incremental_reach")]
      [Description("The number of new people reached after showing the answer to the specified respondent count.")]
      public decimal incremental_reach { get; set; }

      /// <summary>
      /// The number of people reached after showing the answer to the specified respondent count.
      /// </summary>
      [JsonProperty("respondent_reach")]
      [Description("The number of people reached after showing the answer to the specified respondent count.")]
      public int respondent_reach { get; set; }

      /// <summary>
      /// The frequency a target audience sees the answer in relation to the total sample size of the study.
      /// </summary>
      [JsonProperty("frequency")]
      [Description("The frequency a target audience sees the answer in relation to the total sample size of the study.")]
      public decimal frequency { get; set; }

      /// <summary>
      /// The cumulative number of times a target audience * has been *exposed to the answer up and to the specified respondent count.
      /// </summary>
      [JsonProperty("cumulative_frequency")]
      [Description("The cumulative number of times a target audience * has been *exposed to the answer up and to the specified respondent count.")]
      public decimal cumulative_frequency { get; set; }

      /// <summary>
      /// Cumulative number of times a target audience sees the answer in relation to the total sample size of the study.
      /// </summary>
      [JsonProperty("respondent_frequency")]
      [Description("The cumulative number of times a target audience sees the answer in relation to the total sample size of the study.")]
      public decimal respondent_frequency { get; set; }
    }
}
