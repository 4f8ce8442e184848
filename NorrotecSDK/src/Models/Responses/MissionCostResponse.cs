#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// Includes information pertaining to the amount of credits allocated, including those currently being used.
    /// </summary>
    public partial class MissionCostResponse
    {
      /// <summary>
      /// The current remaining credits as well as the amount allocated and used.
      /// </summary>
      [JsonProperty("current_balance")]
      [Description("The current remaining credits as well as the amount allocated and used.")]
      public BrandCreditsInfo current_balance {get; set;}

      /// <summary>
      /// Credit requirements of Actions defined in the Mission.
      /// </summary>
      [JsonProperty("credit_requirements")]
      [Description("Credit requirements of Actions defined in the Mission.")]
      public System.Collections.Generic.List<ActionCreditRequirement> credit_requirements {get; set;}

      /// <summary>
      /// Credit allocation requirements of Actions defined in the Mission.
      /// </summary>
      [JsonProperty("allocation_requirements")]
      [Description("Credit allocation requirements of Actions defined in the Mission.")]
      public System.Collections.Generic.List<ActionCreditRequirement> allocation_requirements {get; set;}

      /// <summary>
      /// Required credits converted as per client side account's currency code.
      /// </summary>
      [JsonProperty("converted_credit_requirements")]
      [Description("Required credits converted as per client side account's currency code.")]
      public ConvertedActionCreditRequirements converted_credit_requirements {get; set;}
    }
}
