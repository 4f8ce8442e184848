/*
 * Stores a single configuration record in Realm: a JSON payload, an optional last-check time and a
 * verification kind.
 */
using System;
using PropertyChanged;
using Realms;
 
namespace Norrotec.Native.Models.App
{
    [Preserve(AllMembers = true, Conditional = false)]
	public class Config : RealmObject
	{      
	    /// <summary>
	    /// Each new Config takes SINGLE_ID as its primary key, so saved instances share one row;
	    /// the error-level Obsolete attribute stops code that names id from compiling.
	    /// </summary>
	    [PrimaryKey]
        [Obsolete("Never Change This", true)]
        [DoNotNotify]
        [Preserve]
        public string id { get; set; } = SINGLE_ID;

		[DoNotNotify]
        [Preserve]
        public DateTimeOffset? checked_utc { get; set; }

        [DoNotNotify]
        [Preserve]
        public string json { get; set; }

        [DoNotNotify]
        [Preserve]
        public int verification_kind { get; set; }
        
        [Preserve]
        public Config() { }

        public static string SINGLE_ID = "00000000-1111-0000-0000-000000000000";
    }
}
