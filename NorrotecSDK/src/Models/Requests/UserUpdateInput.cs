using System;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Profile update for one user; members are virtual so derived inputs can override them.
    /// </summary>
    public class UserUpdateInput 
    {
        /// <summary>
        /// The user to have their profile updated.
        /// </summary>
        public virtual Guid user_id { get; set; }

        /// <summary>
        /// The guid of the new country to associate with the user
        /// </summary>
        public virtual Guid? country_id { get; set; }

        /// <summary>
        /// Configures the first name of the account.
        /// </summary>
        public virtual string first_name { get; set; }

        /// <summary>
        /// Configures the last name of the account.
        /// </summary>
        public virtual string last_name { get; set; }


        /// <summary>
        /// Configures the handle of the account.
        /// </summary>
        public virtual string handle { get; set; }

        /// <summary>
        /// Configures the charity of the account.
        /// </summary>
        public virtual Guid? charity_id { get; set; }

        /// <summary>
        /// Configures the facebook id of the account.
        /// </summary>
        public virtual string facebook_id { get; set; }

        /// <summary>
        /// Configures the twitter id of the account.
        /// </summary>
        public virtual string twitter_id { get; set; }

        /// <summary>
        /// Configures the ins id of the account.
        /// </summary>
        public virtual string instagram_id { get; set; }

        /// <summary>
        /// Configures the mobile phone number of the account.
        /// </summary>
        public virtual string mobile_phone { get; set; }

        /// <summary>
        /// Configures the email  of the account.
        /// </summary>
        public virtual string email { get; set; }

        /// <summary>
        /// Configures the title of the account.
        /// </summary>
        public virtual string title { get; set; }

        /// <summary>
        /// The uploaded profile photo instructions used to associate a profile photo with the account.
        /// </summary>
        public UploadedFile profile_photo_upload { get; set; }

        /// <summary>
        /// If true, the profile photo (if present) will be removed.  This value is to be ignored of the profile_photo_upload value is present.
        /// </summary>
        public bool remove_photo { get; set; }
    }
}
