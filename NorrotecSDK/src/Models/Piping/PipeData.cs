/*
 * One piped entry: an answer id with an optional secondary answer id, answer and UI texts, a
 * priority, an optional asset with alt text, and several flags. The nullable Guids are null when
 * absent, and every bool defaults to false.
 */
using System;

namespace Norrotec.SDK.Models.Piping
{
    public class PipeData
    {
        public PipeDataKind pipe_data_kind { get; set; }
        public Guid answer_id { get; set; }
        public Guid? secondary_answer_id { get; set; }
        public string answer_text { get; set; }
        public string ui_text { get; set; }
        public bool user_provided_answer { get; set; }
        public int priority { get; set; }
        public Guid? asset_id { get; set; }
        public string asset_alt_text { get; set; }
        public bool pipe_on_selection_only { get; set; }
        public bool piped_is_other { get; set; }
        public bool piped_is_none { get; set; }
    }
}
