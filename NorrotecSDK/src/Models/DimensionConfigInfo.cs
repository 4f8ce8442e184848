using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `dimension_config` 
	/// </summary>
	public class DimensionConfigInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid dimension_config_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual Norrotec.SDK.Models.AssetPurpose purpose { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string dimension_name { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual int width { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual int height { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string resize_mode { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Gets the field type of a field.
		/// </summary>
		/// <param name="name">The name of the field to get the type for.</param>
		public override FieldType GetFieldType(string name)
		{
			// Fields not listed here, including sync_success_utc and patch_utc, fall through to
			// the base class for their type.
			switch (name)
			{
				case "dimension_config_id":
					return FieldType.GUID;
				// purpose is an enum, so it is reported as INT, its underlying numeric value.
				case "purpose":
					return FieldType.INT;
				case "dimension_name":
					return FieldType.STRING;
				case "width":
					return FieldType.INT;
				case "height":
					return FieldType.INT;
				case "resize_mode":
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}
		

		/// <summary>
		/// Get the "sort" variant of a field name.  Given "name", this returns "name.sort".
		/// </summary>
		/// <param name="name">The variant of the name to return with .sort appended.</param>
		public static string GetSortField(string name)
		{
			// Maps a requested sort name to the field the index sorts on. Only dimension_name is
			// redirected to its ".sort" variant.
			switch (name)
			{
				case "dimension_name":
					// Example: "dimension_name" becomes "dimension_name.sort".
					return (name+".sort");
				case "dimension_config_id":
					return name;
				// A name that already carries the suffix is returned as is, so mapping it a second
				// time gives the same result.
				case "dimension_name.sort":
					return name;
				case "purpose":
					return name;
				case "width":
					return name;
				case "height":
					return name;
				case "resize_mode":
					return name;
				default:
					// An unknown plain name, or null, yields "" so it is never used as a sort key.
					// An unknown dotted name such as "a.b" passes through unchanged.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
