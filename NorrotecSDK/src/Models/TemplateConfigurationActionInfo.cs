using System;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	/// <summary>
	/// One action in a template configuration; actions are ordered by priority.
	/// </summary>
	public class TemplateConfigurationActionInfo : SDKModel
	{
		public TemplateConfigurationActionInfo()
        {
        }

		public virtual Guid template_configuration_action_id
		{
			get;
			set;
		}


		public virtual Guid template_configuration_id
		{
			get;
			set;
		}

		public virtual Guid? user_id_modifier
		{
			get;
			set;
		}


		/// <summary>
		/// Enum stored as an integer, so GetFieldType reports it as INT.
		/// </summary>
		public virtual ActionKind action_kind
		{
			get;
			set;
		}

		public virtual int priority
		{
			get;
			set;
		}

		/// <summary>
		/// Excluded from JSON serialization; the typed action property travels instead.
		/// </summary>
		[JsonIgnore]
		public virtual string action_json
		{
			get;
			set;
		}

		/// <summary>
		/// Excluded from JSON serialization; step_targets carries the targets on the wire.
		/// </summary>
		[JsonIgnore]
		public virtual string targets_json
		{
			get;
			set;
		}

        /// <summary>
        /// New in API v4.3; indicates the RECOMMENDED _default_ step kind for this action.
        /// Set to null if you do not want the action to have any step.
        /// </summary>
        /// <value>The step kind.</value>
		public virtual StepKind? step_kind
		{
			get;
			set;
		}

		/// <summary>
		/// The procedure for this action. We will translate via JSON.
		/// </summary>
		/// <value>The action.</value>
		public Action action
		{
			get;
			set;
		}

        /// <summary>
        /// New in API v4.3; replaces targets_json; A complete list of actual step targets
        /// that will appear for this action; if step_kind is set to StepKind.none, there will be no steps,
        /// otherwise there will be at least 1 real StepTargetKind.direct entry. The structured object
        /// replaces the old targets_json property, which is now deprecated.
        /// </summary>
        /// <value>The step targets.</value>
		public StepTarget[] step_targets
		{
			get;
			set;
		}

		public virtual System.DateTime? sync_success_utc
		{
			get;
			set;
		}


		public virtual System.DateTime? patch_utc
		{
			get;
			set;
		}

		/// <summary>
		/// Enum members action_kind and step_kind map to INT because the index holds them as their
		/// numeric values.
		/// </summary>
		public override FieldType GetFieldType (string name)
        {
			switch (name)
            {
				case "template_configuration_action_id":
					return FieldType.GUID;
				case "template_configuration_id":
					return FieldType.GUID;
				case "user_id_modifier":
					return FieldType.GUID;
				case "action_kind":
					return FieldType.INT;
				case "priority":
					return FieldType.INT;
				case "action_json":
					return FieldType.STRING;
				case "targets_json":
					return FieldType.STRING;
				case "step_kind":
					return FieldType.INT;
				default:
					return base.GetFieldType (name);
			}
		}

		/// <summary>
		/// Every sortable name here is returned unchanged, since no string field on this type is
		/// given a ".sort" subfield.
		/// </summary>
		public static string GetSortField (string name)
        {
			switch (name)
            {
				case "template_configuration_action_id":
				case "template_configuration_id":
				case "user_id_modifier":
				case "action_kind":
				case "action_json":
				case "priority":
				case "targets_json":
				case "step_targets":
				case "step_kind":
				case "action":
					return name;
				default:
					// Null or undotted unknown names return ""; dotted names pass through
					// unchanged.
					return name == null || name.IndexOf ('.') < 0 ? "" : name;
			}

		}
	}
}
