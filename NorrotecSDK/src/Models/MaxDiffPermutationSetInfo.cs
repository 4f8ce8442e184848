/*
 * Model for a MaxDiff permutation set under a brand. It holds attribute, set and response counts,
 * an external id string, a raw JSON string and a MaxDiffPermutations object. GetFieldType types
 * the scalar fields, permutation_set_json included. maxdiff_permutations, sync_success_utc and
 * patch_utc fall through to the base.
 */
namespace Norrotec.SDK.Models
{
	using System;
	using Newtonsoft.Json;

	public class MaxDiffPermutationSetInfo : Norrotec.SDK.SDKModel
	{
		public MaxDiffPermutationSetInfo()
		{
		}
		public virtual System.Guid maxdiff_permutation_set_id { get; set; }
		public virtual System.Guid brand_id { get; set; }
		public virtual int attribute_count { get; set; }
		public virtual int set_count { get; set; }
		public virtual int response_count { get; set; }
		public virtual string external_permutation_set_id { get; set; }


		/// <summary>
		/// JsonIgnore makes Newtonsoft.Json skip this property both when writing and when reading
		/// JSON, so it only carries a value that code sets directly.
		/// </summary>
		[JsonIgnore]
		public virtual string permutation_set_json { get; set; }
		public MaxDiffPermutations maxdiff_permutations { get; set; }


		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "maxdiff_permutation_set_id": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "attribute_count": return FieldType.INT;
				case "set_count": return FieldType.INT;
				case "response_count": return FieldType.INT;
				case "external_permutation_set_id": return FieldType.STRING;
				case "permutation_set_json": return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}

		/// <summary>
		/// Every listed name, including permutation_set_json and maxdiff_permutations, returns
		/// unchanged with no suffix. Unlisted dotted names pass through, and anything else or null
		/// returns an empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "maxdiff_permutation_set_id":
				case "brand_id":
				case "attribute_count":
				case "set_count":
				case "response_count":
				case "external_permutation_set_id":
				case "permutation_set_json":
				case "maxdiff_permutations":
					return name;
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}


	}
}
