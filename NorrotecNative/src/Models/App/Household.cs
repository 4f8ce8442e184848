/*
 * Holds a household entry in Realm: identifier, priority, external identifier, name and UTC
 * timestamp, with no primary key. Each property switches on IsManaged. Managed instances go to
 * GetValue and SetValue. Unmanaged ones use a backing field and raise their own change event. The
 * nested RealmHelper creates empty instances and copies the unmanaged fields across when the
 * object is written to a realm.
 */
using System;

namespace Norrotec.Native.Models.App
{
    using Realms;

    [Preserve(true, false)]
    [Woven(typeof(Household.RealmHelper))]
    public class Household : RealmObject
    {
        [Preserve]
        public Household()
        {
        }

        /// <summary>
        /// The first four properties are virtual and may be overridden in a subclass; stamp_utc is
        /// not virtual.
        /// </summary>
        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public virtual string household_id
        {
            get { return IsManaged ? (string)GetValue(nameof(household_id)) : _household_id; }
            // While unmanaged, the value only lives in _household_id until the helper copies it,
            // so reading it from another managed copy will not see it.
            set { if(IsManaged) SetValue(nameof(household_id), value); else { _household_id = value; RaisePropertyChanged(nameof(household_id)); } }
        }
        string _household_id;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public virtual int priority
        {
            get { return IsManaged ? (int)GetValue(nameof(priority)) : _priority; }
            set { if(IsManaged) SetValue(nameof(priority), value); else { _priority = value; RaisePropertyChanged(nameof(priority)); } }
        }
        int _priority;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public virtual string external_identifier
        {
            get { return IsManaged ? (string)GetValue(nameof(external_identifier)) : _external_identifier; }
            set { if(IsManaged) SetValue(nameof(external_identifier), value); else { _external_identifier = value; RaisePropertyChanged(nameof(external_identifier)); } }
        }
        string _external_identifier;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public virtual string household_name
        {
            get { return IsManaged ? (string)GetValue(nameof(household_name)) : _household_name; }
            set { if(IsManaged) SetValue(nameof(household_name), value); else { _household_name = value; RaisePropertyChanged(nameof(household_name)); } }
        }
        string _household_name;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public DateTimeOffset stamp_utc
        {
            get { return IsManaged ? (DateTimeOffset)GetValue(nameof(stamp_utc)) : _stamp_utc; }
            set { if(IsManaged) SetValue(nameof(stamp_utc), value); else { _stamp_utc = value; RaisePropertyChanged(nameof(stamp_utc)); } }
        }
        DateTimeOffset _stamp_utc;

        class RealmHelper : Realms.Weaving.IRealmObjectHelper
        {
            [Preserve]
            public RealmHelper()
            {
            }

            public RealmObjectBase CreateInstance()
            {
                return new Household();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var item = (Household)instance;
                // When skipDefaults is true, a null identifier, name or external identifier, or a
                // zero priority, is not assigned, leaving what the realm already has. With
                // skipDefaults false, every field is assigned, nulls and zeros included.
                if (!skipDefaults || item._household_id != null) item.household_id = item._household_id;
                if (!skipDefaults || item._priority != 0) item.priority = item._priority;
                if (!skipDefaults || item._external_identifier != null) item.external_identifier = item._external_identifier;
                if (!skipDefaults || item._household_name != null) item.household_name = item._household_name;
                // The timestamp is a non-nullable struct with no default check, so it is always
                // written, even when it is still default(DateTimeOffset).
                item.stamp_utc = item._stamp_utc;
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // Returning false with a null value signals that Household has no primary key.
                value = null;
                return false;
            }
        }
    }
}
