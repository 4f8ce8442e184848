/*
 * Concrete tenant request type with no members beyond UserSnapshotTenantRequestInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserSnapshotTenantRequest : UserSnapshotTenantRequestInfo
	{
		public UserSnapshotTenantRequest() : base() { }
		
		

		
	}
}
