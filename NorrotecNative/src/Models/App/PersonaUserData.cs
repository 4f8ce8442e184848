/*
 * Realm-persisted rewards state for a user (points, login streaks, taps and gift card total),
 * stored as one row whose key defaults to SINGLE_ID.
 */
using System;
using PropertyChanged;
using Realms;
namespace Norrotec.Native.Models.App
{
	public class PersonaUserData : RealmObject
	{
		public static string SINGLE_ID = "00000000-0000-0000-0000-000000000000";

		public PersonaUserData()
		{
		}

		/// <summary>
		/// Obsolete with error set makes any source reference to id a compile error, so every
		/// instance keeps the SINGLE_ID default and shares one key.
		/// </summary>
		[PrimaryKey]
		[DoNotNotify]
		[Obsolete("Never Change This", true)]
		public string id { get; set; } = SINGLE_ID;

		[DoNotNotify]
		public string user_id { get; set; }

		[DoNotNotify]
		public bool is_gamified_rewards_enabled { get; set; }

		[DoNotNotify]
		public int points_available { get; set; }

		[DoNotNotify]
		public int? gift_cards_redeemed_amount { get; set; }

		[DoNotNotify]
		public int current_login_streak { get; set; }

		[DoNotNotify]
		public int longest_login_streak { get; set; }

		[DoNotNotify]
		public int total_taps { get; set; }

		[DoNotNotify]
		public int rewards_type { get; set; }

		[DoNotNotify]
		public DateTimeOffset stamp_utc { get; set; }
	}
}
