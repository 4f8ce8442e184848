/*
 * Mission model: MissionInfo plus three extra string properties for excluded platforms and action
 * and feature stats, with no added behavior.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class Mission : Norrotec.SDK.Models.MissionInfo
	{
		public Mission() : base()
		{
		}
		
		
		public virtual string excluded_platforms_json { get; set; }
		

		public virtual string action_stats_json { get; set; }
		public virtual string feature_stats_json { get; set; }
		

		
		
	}
}
