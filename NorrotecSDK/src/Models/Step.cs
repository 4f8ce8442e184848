/*
 * Extends StepInfo with five virtual string properties, each named with a _json suffix; the class
 * adds no logic of its own.
 */
namespace Norrotec.SDK.Models {
    public class Step : StepInfo {
        public virtual string sampling_bundle_id_json { get; set; }
        public virtual string sampling_bundle_item_id_json { get; set; }
        public virtual string user_id_json { get; set; }
        public virtual string previous_answer_filters_json { get; set; }
        public virtual string step_targets_json { get; set; }
    }
}
