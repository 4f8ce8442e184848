/*
 * Lists user Guids with a randomize_quarantine flag and one status note and one internal note for
 * the whole batch.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class QuarantineUsersRequest
    {
        public Guid[] user_ids { get; set; }
        public bool randomize_quarantine { get; set; }
        public string status_notes { get; set; }
        public string internal_notes { get; set; }
    }
}
