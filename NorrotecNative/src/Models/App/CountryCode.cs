/*
 * Realm row linking a country value to a code, with an id and a UTC stamp; no field is a primary
 * key, so duplicates are stored as given.
 */
using System;
using PropertyChanged;
using Realms;
 
namespace Norrotec.Native.Models.App
{
    [Preserve(AllMembers = true, Conditional = false)]
	public class CountryCode : RealmObject
	{
	    [DoNotNotify]
        [Preserve]
        public string id { get; set; }

        [DoNotNotify]
        [Preserve]
        public string country { get; set; }

        [DoNotNotify]
        [Preserve]
        public string code { get; set; }

        [DoNotNotify]
        [Preserve]
        public DateTimeOffset stamp_utc { get; set; }
      
        [Preserve]
        public CountryCode() { }
    }
}
