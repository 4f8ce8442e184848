/*
 * Carries a respondent id with validity, pending and aborted flags, and the linked user.
 */
namespace Norrotec.SDK.Models
{
    public class CintRespondentResponse
    {
        public string respondent_id { get; set; }

        public bool respondent_invalid { get; set; }
        
        public User user { get; set; }

        public bool user_pending { get; set; }

        public bool user_aborted { get; set; }
    }
}
