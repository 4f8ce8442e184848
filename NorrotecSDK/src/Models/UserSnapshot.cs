/*
 * Concrete snapshot type with no members beyond UserSnapshotInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserSnapshot : UserSnapshotInfo
	{
		public UserSnapshot() : base() { }
		
		

		
	}
}
