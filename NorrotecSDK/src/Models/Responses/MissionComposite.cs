#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// A single source of that provides information to fully represent the contents of a <see cref="Mission"/>.
    /// </summary>
    public partial class MissionComposite
    {
      /// <summary>
      /// Describes the high-level information about a specific Norrotec Mission.
      /// </summary>
      [JsonProperty("mission")]
      [Description("Describes the high-level information about a specific Norrotec Mission.")]
      public Mission mission { get; set; }

      /// <summary>
      /// Describes how <see cref="Step"/>s of a specific <see cref="Mission"/> are grouped together.
      /// </summary>
      [JsonProperty("phases")]
      [Description("Describes how Steps of a specific Mission are grouped together.")]
      public System.Collections.Generic.List<Phase> phases { get; set; }

      /// <summary>
      /// Describes how a single <see cref="Action"/> or <see cref="Filter"/> is presented to a <see cref="User"/> in order to gather information about a specified <see cref="Brand"/>.
      /// </summary>
      [JsonProperty("steps")]
      [Description("Describes how a single Action or Filter is presented to a User in order to gather information about a specified Brand.")]
      public System.Collections.Generic.List<Step> steps { get; set; }

      /// <summary>
      /// Describes the contents of a Norrotec question, being what is presented to a Norrotec User.
      /// </summary>
      [JsonProperty("actions")]
      [Description("Describes the contents of a Norrotec question, being what is presented to a Norrotec User.")]
      public System.Collections.Generic.List<Action> actions { get; set; }

      /// <summary>
      /// List of translations created for this Mission.
      /// </summary>
      [JsonProperty("translations")]
      [Description("List of translations created for this Mission.")]
      public System.Collections.Generic.List<MissionTranslation> translations { get; set; }

      /// <summary>
      /// List of the previous Missions
      /// </summary>
      [JsonProperty("previous_missions")]
      [Description("List of the previous Missions")]
      public System.Collections.Generic.List<MissionSlim> previous_missions { get; set; }
    }
}
