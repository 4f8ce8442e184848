/*
 * Concrete migrate log detail model that adds nothing to MigrateLogDetailInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class MigrateLogDetail : Norrotec.SDK.Models.MigrateLogDetailInfo
	{
		public MigrateLogDetail() : base()
		{
		}
		
		
	}
}
