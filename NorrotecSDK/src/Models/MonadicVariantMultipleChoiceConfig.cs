using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Monadic Multiple Choice Question Asker Config - Optional preroll before question
	/// </summary>
	public class MonadicVariantMultipleChoiceConfig
	{
		/// <summary>
		/// Question text shown after the optional preroll; the preroll_* fields below apply only
		/// for the matching preroll_kind.
		/// </summary>
		public string question { get; set; }
		public string help_text { get; set; }
		/// <summary>
		/// Ties this config to one entry of mission.monadic_variants by id, with the name carried
		/// alongside.
		/// </summary>
		public Guid monadic_variant_id { get; set; }
		public string monadic_variant_name { get; set; }
		/// <summary>
		/// Gets/Sets the type of preroll to use
		/// </summary>
		public virtual PreRollKind preroll_kind { get; set; }
		/// <summary>
		/// Gets/Sets the preroll asset ID to use (if preroll_kind == IMAGE)
		/// </summary>
		public virtual Guid? asset_id_preroll { get; set; }
		/// <summary>
		/// Gets/Sets the preroll title to use (if preroll_kind == TEXT)
		/// </summary>
		public virtual string preroll_title { get; set; }
		/// <summary>
		/// Gets/Sets the preroll instruction to use (if preroll_kind == TEXT)
		/// </summary>
		public virtual string preroll_instruction { get; set; }
		/// <summary>
		/// Gets/Sets the preroll body to use (if preroll_kind == TEXT)
		/// </summary>
		public virtual string preroll_body { get; set; }
		/// <summary>
		/// Gets a file channel to upload a preroll asset to assign it to this variant
		/// </summary>
		public UploadedFile preroll_upload { get; set; }
		/// <summary>
		/// Gets/Sets the preroll asset for the monadic variant (may be a video or an image).
		/// Leave as null when using NONE or TEXT prerolls.
		/// </summary>
		public AssetData preroll { get; set; }
	}
}
