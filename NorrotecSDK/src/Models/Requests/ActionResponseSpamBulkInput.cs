/*
 * Carries one spam level and one note shared by the whole array of RoutedID entries in
 * action_response_ids.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class ActionResponseSpamBulkInput
    {
        public SpamLevel spam_level { get; set; }
        public string spam_notes { get; set; }
        public RoutedID[] action_response_ids { get; set; }
    }
}
