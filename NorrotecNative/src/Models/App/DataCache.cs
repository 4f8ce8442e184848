/*
 * Realm row recording the date of a cache entry of a given type; cache_id is the primary key, so
 * each id maps to at most one row.
 */
using System;
using PropertyChanged;
using Realms;
 
namespace Norrotec.Native.Models.App
{
    [Preserve(AllMembers = true, Conditional = false)]
	public class DataCache : RealmObject
	{		
	    [PrimaryKey]
        [DoNotNotify]
        [Preserve]
        public string cache_id { get; set; }

        [DoNotNotify]
        [Preserve]
        public string cache_type { get; set; }

        [DoNotNotify]
        [Preserve]
        public DateTimeOffset cache_date { get; set; }

        [Preserve]
        public DataCache() { }
    }
}
