using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Object that contains information about a monadic variant - used in mission.monadic_variants
	/// </summary>
	public class MonadicVariantInfo
	{
		/// <summary>
		/// Name and id identify the variant inside mission.monadic_variants.
		/// </summary>
		public string name { get; set; }
		/// <summary>
		/// Non-nullable, so a variant missing this value in the JSON deserializes to Guid.Empty.
		/// </summary>
		public Guid monadic_variant_id { get; set; }
		/// <summary>
		/// Gets/Sets the preroll asset for the monadic variant (may be a video or an image).
		/// Leave as null when using NONE or TEXT prerolls.
		/// </summary>
		public AssetData preroll { get; set; }
		/// <summary>
		/// Gets a file channel to upload a preroll asset to assign it to this variant
		/// </summary>
		public UploadedFile preroll_upload { get; set; }
		/// <summary>
		/// Gets/Sets the type of preroll that the variant uses
		/// </summary>
		public PreRollKind preroll_kind { get; set; }
		/// <summary>
		/// Gets/Sets the preroll body (used if preroll_kind = TEXT)
		/// </summary>
		public string preroll_body { get; set; }
		/// <summary>
		/// Gets/Sets the preroll title (used if preroll_kind = TEXT)
		/// </summary>
		public string preroll_instruction { get; set; }
		/// <summary>
		/// Gets/Sets the id of the preroll asset (passthru)
		/// </summary>
		public Guid? asset_id_preroll { get; set; }
		/// <summary>
		/// Gets/Sets the total estimated response count for the variant
		/// </summary>
		public int estimated_response_count { get; set; }
	}
}
