using System.Linq;
using Norrotec.SDK;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// A count of how often a feature is used.
	/// </summary>
	public class FeatureStat
	{
		#region Constants

		/// <summary>
		/// A monadic question which uses an image as the answer.
		/// </summary>
		public const string MONADIC_ACTION_COUNT = "monadic_action_count";

		/// <summary>
		/// A multiple-choice question which uses an image as the answer.
		/// </summary>
		public const string MULTIPLE_CHOICE_IMAGE_ANSWERS_COUNT = "multiple_choice_image_answers_count";

		/// <summary>
		/// A maxdiff question which uses an image as the answer
		/// </summary>
		public const string MAXDIFF_IMAGE_ANSWERS_COUNT = "maxdiff_image_answers_count";

		/// <summary>
		/// A question that has a preroll_v2 element on it
		/// </summary>
		public const string PREROLL_V2_COUNT = "preroll_v2_count";

		#endregion

		#region Properties

		/// <summary>
		/// Models a FeatureStat from the column 'kind'.
		/// </summary>
		public string kind { get; set; }

		/// <summary>
		/// Models a FeatureStat from the column 'count'.
		/// </summary>
		public int count { get; set; }

		#endregion
	}
}
