/*
 * Holds a spam level and notes for a single item, with a nullable brand_id left null when no brand
 * is given.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class ActionResponseSpamInput
    {
        public SpamLevel spam_level { get; set; }
        public string spam_notes { get; set; }
        public Guid? brand_id { get; set; }
    }
}
