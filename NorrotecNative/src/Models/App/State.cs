/*
 * Single-row Realm store for app state, keyed by the fixed SINGLE_ID, holding the last missions
 * retrieval time, possibly null, and a swatch offset.
 */
using System;
using PropertyChanged;
using Realms;
namespace Norrotec.Native.Models.App
{
	public class State : RealmObject
	{
		public static string SINGLE_ID = "11111111-1111-1111-1111-111111111111";

		public State()
		{
		}

		[PrimaryKey]
		[DoNotNotify]
		[Obsolete("Never Change This", true)]
		public string id { get; set; } = SINGLE_ID;

		[DoNotNotify]
		public DateTimeOffset? MissionsRetrievedUTC { get; set; }

		[DoNotNotify]
		public int SwatchOffset { get; set; }
	}
}
