/*
 * Realm-persisted relationship with id, priority, external identifier, name and timestamp; it
 * declares no primary key, so Realm does not enforce unique relationship_id values.
 */
using System;
using PropertyChanged;
using Realms;

namespace Norrotec.Native.Models.App
{
	public class Relationship : RealmObject
	{
		public Relationship()
		{
		}

		[DoNotNotify]
		public virtual string relationship_id { get; set; }

		[DoNotNotify]
		public virtual int priority { get; set; }

		[DoNotNotify]
		public virtual string external_identifier { get; set; }

		[DoNotNotify]
		public virtual string relationship_name { get; set; }

		[DoNotNotify]
		public DateTimeOffset stamp_utc { get; set; }
	}
}
