/*
 * Defines data shapes for action content: accept, address, auto-assign, grid and max-diff
 * structures, and a form with recommend and rating options, plus the option, item, display-value
 * and context types they use. Each top-level structure repeats the same piping and advice fields,
 * and most also repeat instructions and benchmark flags and template metric ids. Structures that
 * hold option lists create them empty in their constructors, so a new instance can be filled with
 * Add at once. The only logic sits in ActionStructureGrid, which turns a row and column answer id
 * pair into a spreadsheet-style cell key.
 */
using System;
using System.Collections.Generic;
using Norrotec.SDK.Models.Piping;
using Norrotec.SDK.Models.AutoAssign;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Has every field of ActionStructureAddress and adds legal_text1, legal_text2 and their two
	/// instruction texts.
	/// </summary>
	public class ActionStructureAccept
	{
		public string question { get; set; }
		public string original_question { get; set; }
		public string legal_text1 { get; set; }
        public string legal_text2 { get; set; }
		public Guid answer_id { get; set; }
		public string external_identifier { get; set; }
		public bool benchmark_enabled { get; set; }
		public bool instructions_enabled { get; set; }
		public bool template_media_required { get; set; }
		public string template_media_instructions { get; set; }
		public string question_instructions { get; set; }
		public string legal_text1_instructions { get; set; }
        public string legal_text2_instructions { get; set; }

		public Guid? template_metric_id_primary { get; set; }
		public Guid? template_metric_id_secondary { get; set; }
		public string metric_value_primary { get; set; }
		public string metric_value_secondary { get; set; }

		/// <summary>
		/// The same four fields appear on ActionStructureAddress, AutoAssign, BazaarVoice, Empty,
		/// Grid and MaxDiff; ActionStructureEmpty has nothing else.
		/// </summary>
		public bool is_pipeable_source { get; set; }
        public IncomingPipe[] piping { get; set; }
		public IncomingPipeSettings[] piping_settings { get; set; }
		public Advice[] advice { get; set; }
	}

	public class ActionStructureAddress
	{
		public string question { get; set; }
		public string original_question { get; set; }
		public Guid answer_id { get; set; }
		public string external_identifier { get; set; }
		public bool benchmark_enabled { get; set; }
		public bool instructions_enabled { get; set; }
		public bool template_media_required { get; set; }
		public string template_media_instructions { get; set; }
		public string question_instructions { get; set; }

        public Guid? template_metric_id_primary { get; set; }
		public Guid? template_metric_id_secondary { get; set; }
		public string metric_value_primary { get; set; }
		public string metric_value_secondary { get; set; }

		public bool is_pipeable_source { get; set; }
        public IncomingPipe[] piping { get; set; }
		public IncomingPipeSettings[] piping_settings { get; set; }
		public Advice[] advice { get; set; }
	}

	public class ActionStructureAutoAssign
	{
		public ActionStructureAutoAssign()
		{
			// options starts as an empty list rather than null. min_choices and max_choices are
			// plain ints, and nothing in this class relates them to each other or to
			// options.Count.
			options = new List<ActionStructureAutoAssignOption>();
		}

		public string question { get; set; }
		public int max_choices { get; set; }
		public int min_choices { get; set; }
		public bool include_none { get; set; }
		public string none_prompt { get; set; }
		public List<ActionStructureAutoAssignOption> options { get; set; }
		public bool image_answers { get; set; }
		public Advice[] advice { get; set; }
		public bool is_pipeable_source { get; set; }
		public IncomingPipe[] piping { get; set; }
		public IncomingPipeSettings[] piping_settings { get; set; }
		public bool benchmark_enabled { get; set; }
		public bool instructions_enabled { get; set; }
		public bool template_media_required { get; set; }
		public string template_media_instructions { get; set; }

		public Guid? template_metric_id_primary { get; set; }
		public Guid? template_metric_id_secondary { get; set; }
		public Guid? source_metric_id { get; set; }
	}

	/// <summary>
	/// Implements three interfaces, including IActionStructureImageOption, which
	/// ActionStructureGridItem does not. The asset fields at the end are what the grid item lacks.
	/// </summary>
	public class ActionStructureAutoAssignOption : IActionStructureOption, IPipeableActionStructureOption, IActionStructureImageOption
	{
        public Guid answer_id { get; set; }
        public string answer_text { get; set; }
        public bool is_none { get; set; }
        public int priority { get; set; }
        /// <summary>
        /// The piped_* group is repeated field for field on ActionStructureGridItem.
        /// </summary>
        public bool is_piped { get; set; }
        public Guid? piped_mission_id { get; set; }
        public Guid? piped_action_id { get; set; }
        public PipeKind? piped_answer_kind { get; set; }
        public Guid? piped_answer_id { get; set; }
        public bool piped_answer_is_user_provided { get; set; }
        public bool piped_answer_on_selection_only { get; set; }
        public bool piped_is_other { get; set; }
        public bool piped_is_none { get; set; }
        public Assignment assignment { get; set; }
		public string asset_alt_text { get; set; }
		public AssetData asset { get; set; }
		public UploadedFile asset_upload { get; set; }
		public Guid? asset_id { get; set; }
		public string answer_text_instructions { get; set; }
	}

	/// <summary>
	/// Holds two option lists, recommend_options and rate_options, both created empty by the
	/// constructor. min_characters and max_characters stay 0 unless set.
	/// </summary>
	public class ActionStructureBazaarVoice
	{
		public ActionStructureBazaarVoice()
		{
			recommend_options = new List<ActionStructureBazaarVoiceOption>();
			rate_options = new List<ActionStructureBazaarVoiceOption>();
		}

		public string headline { get; set; }
		public string original_headline { get; set; }
		public string instruction { get; set; }
		public string custom_recommend_text { get; set; }
		public string custom_rating_text { get; set; }
		public string placeholder { get; set; }
		public int max_characters { get; set; }
		public int min_characters { get; set; }
		public Guid answer_id { get; set; }
		public string external_identifier { get; set; }
		public List<ActionStructureBazaarVoiceOption> recommend_options { get; set; }
		public List<ActionStructureBazaarVoiceOption> rate_options { get; set; }
		public bool benchmark_enabled { get; set; }
		public bool instructions_enabled { get; set; }
		public bool template_media_required { get; set; }
		public string template_media_instructions { get; set; }
		public string headline_instructions { get; set; }
		public string instruction_instructions { get; set; }

		public Guid? template_metric_id_primary { get; set; }
		public Guid? template_metric_id_secondary { get; set; }
		public string metric_value_primary { get; set; }
		public string metric_value_secondary { get; set; }

		public bool is_pipeable_source { get; set; }
        public IncomingPipe[] piping { get; set; }
		public IncomingPipeSettings[] piping_settings { get; set; }
		public Advice[] advice { get; set; }
	}

    public class ActionStructureBazaarVoiceOption
    {
        /// <summary>
        /// Public string constants; no member of this class reads or assigns them.
        /// </summary>
        public const string YES = "yes";
        public const string NO = "no";

        public Guid answer_id { get; set; }
        public string answer_text { get; set; }
        public string code { get; set; }
        public int rating { get; set; }
        public string external_identifier { get; set; }
    }

    /// <summary>
    /// Bundles an Action, a Mission and a TemplateConfiguration with the IsMachineGenerated flag;
    /// it has no behaviour of its own.
    /// </summary>
    public class ActionStructureContext
    {
        public Action action { get; set; }
        public Mission mission { get; set; }
        public TemplateConfiguration template_configuration { get; set; }
        public bool IsMachineGenerated { get; set; }
    }

    /// <summary>
    /// answer_id_secondary is nullable, so a display value can refer to one answer or to two.
    /// </summary>
    public class ActionStructureDisplayValue
    {
        public Guid answer_id { get; set; }
        public Guid? answer_id_secondary { get; set; }
        public string display_text { get; set; }
        public bool user_provided_value { get; set; }
    }

	public class ActionStructureEmpty
	{
		public bool is_pipeable_source { get; set; }
		public IncomingPipe[] piping { get; set; }
		public IncomingPipeSettings[] piping_settings { get; set; }
		public Advice[] advice { get; set; }
	}

	/// <summary>
	/// rows and columns start empty. GetColumnGridPosition looks items up in them by answer_id, so
	/// list order decides each cell key.
	/// </summary>
	public class ActionStructureGrid
	{
		public ActionStructureGrid()
		{
			columns = new List<ActionStructureGridItem>();
			rows = new List<ActionStructureGridItem>();
		}

		public string question { get; set; }
		public string original_question { get; set; }
        public bool randomize { get; set; }
        public bool randomize_columns { get; set; }
        public bool include_none_columns { get; set; }
        public string none_prompt_columns { get; set; }
		public ActionStructureGridKind grid_kind { get; set; }
		public List<ActionStructureGridItem> columns { get; set; }
		public List<ActionStructureGridItem> rows { get; set; }
		public int open_row_min { get; set; }
		public int open_row_max { get; set; }
		public int open_column_min { get; set; }
		public int open_column_max { get; set; }
		public string external_identifier { get; set; }
		public bool benchmark_enabled { get; set; }
		public bool instructions_enabled { get; set; }
		public bool template_media_required { get; set; }
		public string template_media_instructions { get; set; }
		public bool option_instructions_enabled { get; set; }

        public Guid? template_metric_id_primary { get; set; }
		public Guid? template_metric_id_secondary { get; set; }
		public string question_instructions { get; set; }

		public bool is_pipeable_source { get; set; }
        public IncomingPipe[] piping { get; set; }
		public IncomingPipeSettings[] piping_settings { get; set; }
		public Advice[] advice { get; set; }

		// A generic natural key string for a grid cell, ie; "A_0" for the first column of the first row
		public string GetColumnGridPosition(Guid action_setting_id, Guid action_setting_id_secondary)
		{
            // FindIndex returns -1 when no row matches action_setting_id or no column matches
            // action_setting_id_secondary, and the static overload turns either -1 into "__". If
            // two items share an answer_id, only the first one counts.
            var g = rows.FindIndex(x => x.answer_id == action_setting_id);
            var c = columns.FindIndex(x => x.answer_id == action_setting_id_secondary);
            return GetColumnGridPosition(g, c);
		}

		/// <summary>
		/// Columns are one-based letters and rows are zero-based numbers. colIndex 0 with rowIndex
		/// 0 gives "A_0". colIndex 27 with rowIndex 2 gives column number 28, which is "AB_2". A
		/// negative index on either side gives "__".
		/// </summary>
		public static string GetColumnGridPosition(int rowIndex, int colIndex)
		{
			return rowIndex >= 0 && colIndex >= 0 ? $"{GenerateColumnLetter(colIndex + 1)}_{rowIndex}" : "__";
		}

		/// <summary>
		/// Reached only with colIndex + 1 after the non-negative check, so columnNumber is at least
		/// 1. Numbers 1 to 26 map directly to 'A' to 'Z'.
		/// </summary>
		private static string GenerateColumnLetter(int columnNumber)
		{
            // generate a human-readable column letter, and support more than 26 columns
            if (columnNumber <= 26)
                return ((char)('A' + columnNumber - 1)).ToString();

			// Bijective base 26, without a zero digit. For 28, value = 27 % 26 = 1, which gives
			// "B", and temp = (28 - 1) / 26 = 1. Then value 0 prepends "A" and temp becomes 0,
			// giving "AB". 52 gives "AZ" and 53 gives "BA".
			var temp = columnNumber;
			string letter = string.Empty;

			while (temp > 0)
			{
				int value = (temp - 1) % 26;
				// 65 is the character code of 'A', so value 0 to 25 gives 'A' to 'Z'. Each letter
				// is prepended, so the string grows from its rightmost letter.
				letter = Convert.ToChar(65 + value) + letter;
				temp = ((temp - value) / 26);
			}

			return letter;
		}
	}

	/// <summary>
	/// Has the same answer and piping fields as ActionStructureAutoAssignOption, plus ui_text,
	/// weight, external_identifier and metric values, but no asset fields. GetColumnGridPosition
	/// matches these items by answer_id.
	/// </summary>
	public class ActionStructureGridItem : IActionStructureOption, IPipeableActionStructureOption
	{
        public Guid answer_id { get; set; }
        public string answer_text { get; set; }
		public string answer_text_instructions { get; set; }
		public string ui_text { get; set; }
        public bool is_none { get; set; }
        public int priority { get; set; }
		public int weight { get; set; }
		public string external_identifier { get; set; }
        public string metric_value_primary { get; set; }
        public string metric_value_secondary { get; set; }
        public bool is_piped { get; set; }
        public Guid? piped_mission_id { get; set; }
        public Guid? piped_action_id { get; set; }
        public PipeKind? piped_answer_kind { get; set; }
        public Guid? piped_answer_id { get; set; }
        public bool piped_answer_is_user_provided { get; set; }
        public bool piped_answer_on_selection_only { get; set; }
        public bool piped_is_other { get; set; }
        public bool piped_is_none { get; set; }
	}

    public class ActionStructureMaxDiff
    {
        public ActionStructureMaxDiff()
        {
            // attributes starts empty. attribute_count is a separate field, and nothing in this
            // class keeps it equal to attributes.Count.
            attributes = new List<ActionStructureMaxDiffOption>();
        }

        public string question { get; set; }
        public string original_question { get; set; }
        public bool image_answers { get; set; }
        public Advice[] advice { get; set; }
        public Piping.IncomingPipe[] piping { get; set; }
        public Piping.IncomingPipeSettings[] piping_settings { get; set; }
        public bool is_pipeable_source { get; set; }
        public bool include_none { get; set; }
        public string external_identifier { get; set; }
        public bool benchmark_enabled { get; set; }
        public bool instructions_enabled { get; set; }
        public bool template_media_required { get; set; }
        public string template_media_instructions { get; set; }
        public Guid maxdiff_metric_id { get; set; }

        /// <summary>
        /// The low and high ends each carry their own UI text, answer id and optional metric id,
        /// alongside the required maxdiff_metric_id.
        /// </summary>
        public string low_value_ui_text { get; set; }
        public Guid low_value_answer_id { get; set; }
        public Guid? low_value_metric_id { get; set; }

        public string high_value_ui_text { get; set; }
        public Guid high_value_answer_id { get; set; }
        public Guid? high_value_metric_id { get; set; }

        public Guid? template_metric_id_primary { get; set; }
        public Guid? template_metric_id_secondary { get; set; }
        public int chained_action_count { get; set; }
        public int chained_action_index { get; set; }
        public string question_instructions { get; set; }

        public List<ActionStructureMaxDiffOption> attributes { get; set; }
        public int attribute_count { get; set; }
        public bool option_instructions_enabled { get; set; }
    }
}
