/*
 * Builds a nested request body: the root holds one Request, which carries a requester's name and
 * email, a subject, a comment body, a recipient, a ticket form id and an array of id-value custom
 * fields.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class ZendeskDeleteRequestInput
    {
        public Request request { get; set; }
    }
    public class Request
    {
        public Requester requester { get; set; }
        public string subject { get; set; }
        public Comment comment { get; set; }
        public string recipient { get; set; }
        /// <summary>
        /// ticket_form_id and each custom field id are long, so they can hold values beyond the int
        /// range.
        /// </summary>
        public long ticket_form_id { get; set; }
        public Custom_Fields[] custom_fields { get; set; }
    }

    public class Requester
    {
        public string name { get; set; }
        public string email { get; set; }
    }

    public class Comment
    {
        public string body { get; set; }
    }

    public class Custom_Fields
    {
        public long id { get; set; }
        public string value { get; set; }
    }
}
