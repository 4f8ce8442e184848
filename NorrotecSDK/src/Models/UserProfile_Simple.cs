/*
 * Adds a tutorial status to the full user profile model.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserProfile_Simple : UserProfile
	{
		public virtual TutorialStatus tutorial_status { get; set; }

		public UserProfile_Simple() : base() { }
		
	}
}
