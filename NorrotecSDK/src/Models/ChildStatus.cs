/*
 * Defines the child status model: an id, an integer priority, an external identifier and a name.
 * GetFieldType types these four and defers others to the base. GetSortField maps child_status_name
 * to 'child_status_name.sort' and returns the rest unchanged. After the switch, it gives '' for
 * null or for unknown names without a dot.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class ChildStatus : ChildStatusInfo
	{
		public ChildStatus()
		{
		}
	}

	public class ChildStatusInfo : SDKModel
	{
		public ChildStatusInfo()
		{
		}

		public virtual Guid child_status_id { get; set; }
		/// <summary>
		/// priority is a plain int, so an unset value is 0.
		/// </summary>
		public virtual int priority { get; set; }
		public virtual string external_identifier { get; set; }
		public virtual string child_status_name { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(child_status_id)):
					return FieldType.GUID;
				case (nameof(priority)):
					return FieldType.INT;
				case (nameof(external_identifier)):
					return FieldType.STRING;
				case (nameof(child_status_name)):
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(child_status_name)):
					return name + ".sort";
				case (nameof(child_status_id)):
				case (nameof(priority)):
				case (nameof(external_identifier)):
				case nameof(child_status_name) + ".sort":
					return name;
			}
			if (name == null || name.IndexOf('.') < 0)
			{
				return "";
			}
			return name;
		}
	}

}
