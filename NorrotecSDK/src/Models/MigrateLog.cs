/*
 * Concrete migrate log model that adds nothing to MigrateLogInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class MigrateLog : Norrotec.SDK.Models.MigrateLogInfo
	{
		public MigrateLog() : base()
		{
		}
		
		
	}
}
