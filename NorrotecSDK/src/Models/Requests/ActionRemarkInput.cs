#pragma warning disable 1591

namespace Norrotec.SDK.Models.Requests
{
    using System;
    using Newtonsoft.Json;
    using Norrotec.SDK.Models;

    /// <summary>
    /// <see cref="ActionRemark"/> text and metadata provided when providing comments to responses.
    /// </summary>
    public partial class ActionRemarkInput
    {
      /// <summary>
      /// A response or comment provided to an Action
      /// </summary>
      [JsonProperty("text")]
      [Description("A response or comment provided to an Action")]
      public string text { get; set; }

      /// <summary>
      /// A value indicating the response to which this remark is associated when providing comments to responses. This value is provided from the <see cref="Models.Response"/>.
      /// </summary>
      [JsonProperty("action_response_id")]
      [Description("A value indicating the parent Remark, if this is being posted as a reply to an existing Remark.")]
      public System.Nullable<Guid> action_response_id { get; set; }

      /// <summary>
      /// A value indicating the parent Remark, if this is being posted as a reply to an existing Remark.
      /// </summary>
      [JsonProperty("action_remark_id")]
      [Description("A value indicating the parent Remark, if this is being posted as a reply to an existing Remark.")]
      public System.Nullable<Guid> action_remark_id { get; set; }

      /// <summary>
      /// A value indicating the Brand which will be affected by the response
      /// </summary>
      [JsonProperty("brand_id")]
      [Description("A value indicating the Brand which will be affected by the response")]
      public Guid brand_id { get; set; }

      /// <summary>
      /// A value indicating the Mission which will be affected by the response
      /// </summary>
      [JsonProperty("mission_id")]
      [Description("A value indicating the Mission which will be affected by the response")]
      public Guid mission_id { get; set; }

      /// <summary>
      /// A value indicating the Action which will be affected by the response
      /// </summary>
      [JsonProperty("action_id")]
      [Description("A value indicating the Mission which will be affected by the response")]
      public Guid action_id { get; set; }

      /// <summary>
      /// A list of input values that will be overridden for the response being provided.
      /// <remarks>
      /// inputValues should only be passed to this method if a previous call in the request chain reacted to a context overriding Action.
      /// Single-pass client scenarios overriding an action should consider sending this object to the server as the context does not
      /// naturally exist in the client state.
      /// When present, RespondWith method will send these values to ContextFlow.OverrideConsumer(string key, string value)
      /// for all of the items and then ResponseContext will be saved before passing the newly-saved context to the Response call.
      /// </remarks>
      /// </summary>
      [JsonProperty("overrides")]
      [Description("A list of input values that will be overridden for the response being provided.")]
      public RespondContextOverrideInput overrides { get; set; }
    }
}
