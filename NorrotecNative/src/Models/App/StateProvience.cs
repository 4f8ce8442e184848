/*
 * Realm-persisted state or province record carrying a country_id, long and short names, a code and
 * a UTC timestamp, with no primary key declared.
 */
using System;
using PropertyChanged;
using Realms;
namespace Norrotec.Native.Models.App
{
	public class StateProvience : RealmObject
	{
		public StateProvience()
		{
		}

		[DoNotNotify]
		public string state_id { get; set; }

		[DoNotNotify]
		public string country_id { get; set; }

		[DoNotNotify]
		public string state_long { get; set; }

		[DoNotNotify]
		public string state_short { get; set; }

		[DoNotNotify]
		public string code { get; set; }

		[DoNotNotify]
		public DateTimeOffset stamp_utc { get; set; }
	}
}
