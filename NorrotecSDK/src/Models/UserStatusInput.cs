namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This UserStatusInput class holds data for changing the status of users
    /// </summary>
    public class UserStatusInput
    {
        /// <summary>
        /// Every listed user gets the same status and the same notes.
        /// </summary>
        public System.Guid[] user_ids { get; set; }
        public UserStatus status { get; set; }
        public string status_notes { get; set; }
        public string internal_notes { get; set; }
    }
}
