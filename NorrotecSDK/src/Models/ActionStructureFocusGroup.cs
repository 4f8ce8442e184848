/*
 * Plain settable data with no behavior, holding one question step's text limits, threshold, answer
 * identifiers and nested open-ended and photo settings.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class ActionStructureFocusGroup
	{
		public string question { get; set; }
		public int dominate_threshold { get; set; }
		public Guid answer_id { get; set; }
		public Guid answer_id_dominate { get; set; }
		public int max_characters { get; set; }
		public int min_characters { get; set; }
		public ActionStructureOpenEnded open_ended { get; set; }
		public ActionStructurePhotoAcquisition photo { get; set; }
	}
}
