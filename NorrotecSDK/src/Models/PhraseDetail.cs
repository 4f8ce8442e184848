/*
 * Plain data holder for one phrase: an optional user id, start and end offsets in seconds as
 * decimals, its text and a display form of the offset.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class PhraseDetail
    {
        public Nullable<Guid> user_id { get; set; }
        public decimal offset_seconds { get; set; }
        public string text { get; set; }
        public decimal offset_end_seconds { get; set; }
        public string offset_display { get; set; }
    }
}
