/*
 * Defines the charity model: an id, a priority, an optional photo asset id, a name, a link and a
 * description, with the asset data and an upload slot alongside. GetFieldType types the six stored
 * members and defers others to the base. GetSortField maps name to 'name.sort' and returns the
 * other stored members unchanged. photo is not listed, so 'photo' gives ''.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class Charity : CharityInfo
	{
		public Charity()
		{
		}
	}

	public class CharityInfo : SDKModel
	{
		public CharityInfo()
		{
		}

		public virtual Guid charity_id { get; set; }
		public virtual int priority { get; set; }
		/// <summary>
		/// asset_id is a nullable Guid, yet GetFieldType reports GUID for it just as it does for
		/// charity_id.
		/// </summary>
		public virtual Guid? asset_id { get; set; }
		public virtual string name { get; set; }
		public virtual string link { get; set; }
		public virtual string description { get; set; }
		public AssetData photo { get; set; }
		public UploadedFile photo_upload { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(charity_id)):
					return FieldType.GUID;
				case (nameof(priority)):
					return FieldType.INT;
				case (nameof(asset_id)):
					return FieldType.GUID;
				case (nameof(name)):
					return FieldType.STRING;
				case (nameof(link)):
					return FieldType.STRING;
				case (nameof(description)):
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(name)):
					return name + ".sort";
				case (nameof(link)):
				case (nameof(charity_id)):
				case (nameof(priority)):
				case (nameof(asset_id)):
				case nameof(name) + ".sort":
				case (nameof(description)):
					return name;
				default:
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}
					return name;
			}
		}
	}

}
