/*
 * Realm-persisted record of one reward, keyed by id, holding its name, image, tap threshold and
 * availability, with property-change notification suppressed on every field.
 */
using PropertyChanged;
using Realms;
namespace Norrotec.Native.Models.App
{
	public class PersonaRewardData : RealmObject
	{
		public PersonaRewardData()
		{
		}

		[PrimaryKey]
		[DoNotNotify]
		public string id { get; set; }

		[DoNotNotify]
		public string reward_name { get; set; }

		[DoNotNotify]
		public string reward_image { get; set; }

		[DoNotNotify]
		public int total_taps_needed { get; set; }

		[DoNotNotify]
		public bool is_available { get; set; }
	}
}
