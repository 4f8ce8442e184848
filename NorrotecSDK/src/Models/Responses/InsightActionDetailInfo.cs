#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// Detailed stats including all Responses against a specific action.
    /// </summary>
    public partial class InsightActionDetailInfo
    {
      /// <summary>
      /// The source action from which the <see cref="InsightActionDetailInfo"/> was retrieved.
      /// </summary>
      [JsonProperty("action")]
      [Description("The source action from which the InsightActionDetailInfo was retrieved.")]
      public Action action { get; set; }

      /// <summary>
      /// The source mission from which the <see cref="InsightActionDetailInfo"/> was retrieved.
      /// </summary>
      [JsonProperty("mission")]
      [Description("The source mission from which the InsightActionDetailInfo was retrieved.")]
      public Mission mission { get; set; }


      /// <summary>
      /// The total number of responses provided by Contributors.
      /// </summary>
      [JsonProperty("responses")]
      [Description("The total number of responses provided by Contributors.")]
      public int responses { get; set; }

      /// <summary>
      /// The number of responses that were flagged as complete.
      /// </summary>
      [JsonProperty("complete_responses")]
      [Description("The number of responses that were flagged as complete.")]
      public int complete_responses { get; set; }

      /// <summary>
      /// The average age of Contributors hwo responded to the Action.
      /// </summary>
      [JsonProperty("age_stats")]
      [Description("The average age of Contributors hwo responded to the Action.")]
      public StatsAverage age_stats { get; set; }

      /// <summary>
      /// The average sentiment recorded against the Action.
      /// </summary>
      [JsonProperty("sentiment_stats")]
      [Description("The average sentiment recorded against the Action.")]
      public StatsAverage sentiment_stats { get; set; }

      /// <summary>
      /// The Grid Rows, and their relative popularity, recorded against the Action.
      /// </summary>
      [JsonProperty("grid_top_average")]
      [Description("The Grid Rows, and their relative popularity, recorded against the Action.")]
      public System.Collections.Generic.List<InsightGridTopPosition> grid_top_average { get; set; }

      /// <summary>
      /// The Grid Rows, and their relative popularity, recorded against the Action.
      /// </summary>
      [JsonProperty("grid_respondents")]
      [Description("The Grid Rows, and their relative popularity, recorded against the Action.")]
      public System.Collections.Generic.List<StatsSplit> grid_respondents { get; set; }

      /// <summary>
      /// The Grid Rows and/or Columns, and the count of responses against each combination recorded against the Action.
      /// </summary>
      [JsonProperty("grid_stats")]
      [Description("The Grid Rows and/or Columns, and the count of responses against each combination recorded against the Action.")]
      public System.Collections.Generic.List<StatsSplit> grid_stats { get; set; }

      /// <summary>
      /// The Gender breakdown of Contributors participated in the Action.
      /// </summary>
      [JsonProperty("gender_stats")]
      [Description("The Gender breakdown of Contributors participated in the Action.")]
      public System.Collections.Generic.List<StatsSplit> gender_stats { get; set; }

      /// <summary>
      /// The keywords that were mentioned, and the number of times they were mentioned, across all Written Responses.
      /// </summary>
      [JsonProperty("words_flat")]
      [Description("The keywords that were mentioned, and the number of times they were mentioned, across all Written Responses.")]
      public System.Collections.Generic.List<object[]> words_flat { get; set; }

      /// <summary>
      /// The keywords that were mentioned, and the number of times they were mentioned, across all Written Responses.
      /// </summary>
      [JsonProperty("words")]
      [Description("The keywords that were mentioned, and the number of times they were mentioned, across all Written Responses.")]
      public System.Collections.Generic.List<KeyPhrase> words { get; set; }

      /// <summary>
      /// The resonses that were given to the Action, and the popularity (count) of each unique answer.
      /// </summary>
      [JsonProperty("answer_stats")]
      [Description("The resonses that were given to the Action, and the popularity (count) of each unique answer.")]
      public System.Collections.Generic.List<StatsSplit> answer_stats { get; set; }

      /// <summary>
      /// The Variants that were presented during the presentation of an Action, and the Columns selected in addition to the Rows.
      /// </summary>
      [JsonProperty("variant_stats")]
      [Description("The Variants that were presented during the presentation of an Action, and the Columns selected in addition to the Rows.")]
      public System.Collections.Generic.List<StatsNestedSplit> variant_stats { get; set; }

      /// <summary>
      /// The number of times each Grid Row was selected.
      /// </summary>
      [JsonProperty("grid_row_stats")]
      [Description("The number of times each Grid Row was selected.")]
      public System.Collections.Generic.List<GridRowData> grid_row_stats { get; set; }

      /// <summary>
      /// If the Action was grouped into an Endorsement Grid, the the number of times each Response was given, including their groupings.
      /// </summary>
      [JsonProperty("grouped_answer_stats")]
      [Description("If the Action was grouped into an Endorsement Grid, the the number of times each Response was given, including their groupings")]
      public System.Collections.Generic.List<StatsNestedSplit> grouped_answer_stats { get; set; }

      /// <summary>
      /// In cases where the Action was part of a Utility Score request, the Utility Score of each Response.
      /// </summary>
      [JsonProperty("utility_score_answer_stats")]
      [Description("In cases where the Action was part of a Utility Score request, the Utility Score of each Response.")]
      public System.Collections.Generic.List<StatsSplit> utility_score_answer_stats { get; set; }
    }
}
