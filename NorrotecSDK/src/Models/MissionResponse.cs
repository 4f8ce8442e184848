/*
 * MissionResponse extends MissionResponseInfo with an optional point-shipped UTC time and a ship
 * log string. MissionResponseTuple is a separate flat record of a response id, a user id and three
 * flags, and does not derive from SDKModel.
 */
namespace Norrotec.SDK.Models
{
	using System;
	using Norrotec;
	using Norrotec.SDK;
	
	public class MissionResponse : Norrotec.SDK.Models.MissionResponseInfo
	{
		public MissionResponse() : base()
		{
		}

		public virtual System.DateTime? point_shipped_utc { get; set; }
		public virtual string point_ship_log { get; set; }


		
		
	}

	public class MissionResponseTuple
	{
		public Guid mission_response_id { get; set; }
		public Guid user_id { get; set; }
		public bool has_completed { get; set; }
		public bool is_spam { get; set; }
		public bool is_trimmed { get; set; }
	}
}
