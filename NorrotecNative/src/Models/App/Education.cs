/*
 * Realm row for one education option, pairing a local id with an external identifier, a display
 * name, a priority and a UTC stamp.
 */
using System;
using PropertyChanged;
using Realms;
 
namespace Norrotec.Native.Models.App
{
    [Preserve(AllMembers = true, Conditional = false)]
	public class Education : RealmObject
	{	    
		[DoNotNotify]
        [Preserve]
        public string education_id { get; set; }

        [DoNotNotify]
        [Preserve]
        public string external_identifier { get; set; }

        [DoNotNotify]
        [Preserve]
        public string education_name { get; set; }

        [DoNotNotify]
        [Preserve]
        public int priority { get; set; }

        /// <summary>
        /// This is non-nullable, so an unset stamp reads as the default DateTimeOffset, which
        /// equals MinValue.
        /// </summary>
        [DoNotNotify]
        [Preserve]
        public DateTimeOffset stamp_utc { get; set; }
        
        [Preserve]
        public Education() { }
    }
}
