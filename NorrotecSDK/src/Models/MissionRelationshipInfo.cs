/*
 * Model for a link between a parent and a child mission under a brand, with a
 * MissionRelationshipKind that GetFieldType reports as INT. Other names, including
 * sync_success_utc and patch_utc, go to the base.
 */
namespace Norrotec.SDK.Models
{
	using System;

	public class MissionRelationshipInfo : Norrotec.SDK.SDKModel
	{
		public MissionRelationshipInfo()
		{
		}
		
		public virtual System.Guid mission_relationship_id { get; set; }

		public virtual System.Guid mission_id_parent { get; set; }

		public virtual System.Guid mission_id_child { get; set; }
		
		public virtual System.Guid brand_id { get; set; }

		public virtual MissionRelationshipKind mission_relationship_kind { get; set; }

		public virtual System.DateTime? sync_success_utc { get; set; }
		
		public virtual System.DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "mission_relationship_id": return FieldType.GUID;
				case "mission_id_parent": return FieldType.GUID;
				case "mission_id_child": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "mission_relationship_kind": return FieldType.INT;
			}
			return base.GetFieldType(name);
		}
		
		/// <summary>
		/// The five typed names sort under themselves. Unlisted names keep their value only if they
		/// contain a dot, so a.b returns a.b, while plain unknown names or null return an empty
		/// string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "mission_relationship_id":
				case "mission_id_parent":
				case "mission_id_child":
				case "brand_id":
				case "mission_relationship_kind":
					return name;
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
}
