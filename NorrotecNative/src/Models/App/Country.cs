/*
 * Realm row for one country: its id, name, code, a sort priority and a UTC stamp.
 */
using System;
using PropertyChanged;
using Realms;
 
namespace Norrotec.Native.Models.App
{
    [Preserve(AllMembers = true, Conditional = false)]
	public class Country : RealmObject
	{		
		/// <summary>
		/// This is not a primary key, so Realm does not reject two rows with the same country_id.
		/// </summary>
		[DoNotNotify]
        [Preserve]
        public string country_id { get; set; }

        [DoNotNotify]
        [Preserve]
        public string country_name { get; set; }

        [DoNotNotify]
        [Preserve]
        public int priority { get; set; }

        [DoNotNotify]
        [Preserve]
        public string code { get; set; }

        [DoNotNotify]
        [Preserve]
        public DateTimeOffset stamp_utc { get; set; }
      
        [Preserve]
        public Country() { }
    }
}
