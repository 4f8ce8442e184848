/*
 * Stores an ethnicity entry in Realm: an identifier, an integer priority, an external identifier,
 * a display name and a UTC timestamp, with no primary key. When the instance is managed, each
 * property reads and writes the realm. Otherwise it uses a private backing field and raises a
 * change event itself. The nested helper, linked through the Woven attribute, builds blank
 * instances and pushes the backing-field values into the realm through those same properties.
 * Values assigned before the object is stored are what get persisted.
 */
using System;

namespace Norrotec.Native.Models.App
{
    using Realms;

    /// <summary>
    /// Preserve with these arguments keeps every member through linker trimming, and Woven tells
    /// Realm which nested helper drives this type.
    /// </summary>
    [Preserve(true, false)]
    [Woven(typeof(Ethnicity.RealmHelper))]
    public class Ethnicity : RealmObject
    {
        [Preserve]
        public Ethnicity()
        {
        }

        /// <summary>
        /// DoNotNotify stops the PropertyChanged weaver from adding its own notification, because
        /// the unmanaged setter below already raises one.
        /// </summary>
        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string ethnicity_id
        {
            get { return IsManaged ? (string)GetValue(nameof(ethnicity_id)) : _ethnicity_id; }
            // Only the unmanaged branch raises a change event here; a managed write goes to
            // SetValue and this setter raises nothing itself.
            set { if(IsManaged) SetValue(nameof(ethnicity_id), value); else { _ethnicity_id = value; RaisePropertyChanged(nameof(ethnicity_id)); } }
        }
        string _ethnicity_id;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public int priority
        {
            get { return IsManaged ? (int)GetValue(nameof(priority)) : _priority; }
            set { if(IsManaged) SetValue(nameof(priority), value); else { _priority = value; RaisePropertyChanged(nameof(priority)); } }
        }
        int _priority;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string external_identifier
        {
            get { return IsManaged ? (string)GetValue(nameof(external_identifier)) : _external_identifier; }
            set { if(IsManaged) SetValue(nameof(external_identifier), value); else { _external_identifier = value; RaisePropertyChanged(nameof(external_identifier)); } }
        }
        string _external_identifier;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string ethnicity_name
        {
            get { return IsManaged ? (string)GetValue(nameof(ethnicity_name)) : _ethnicity_name; }
            set { if(IsManaged) SetValue(nameof(ethnicity_name), value); else { _ethnicity_name = value; RaisePropertyChanged(nameof(ethnicity_name)); } }
        }
        string _ethnicity_name;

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
                // Returns an unmanaged, empty instance whose backing fields all hold their type
                // defaults.
                return new Ethnicity();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var item = (Ethnicity)instance;
                // With skipDefaults true, a field still at its default is not written, so the
                // stored value is left alone. For example, _priority 0 is skipped but 5 is
                // written, and a null string is skipped. The right-hand sides read the private
                // fields, never the realm.
                if (!skipDefaults || item._ethnicity_id != null) item.ethnicity_id = item._ethnicity_id;
                if (!skipDefaults || item._priority != 0) item.priority = item._priority;
                if (!skipDefaults || item._external_identifier != null) item.external_identifier = item._external_identifier;
                if (!skipDefaults || item._ethnicity_name != null) item.ethnicity_name = item._ethnicity_name;
                // stamp_utc has no default test and is written every time, so a field that was
                // never set stores default(DateTimeOffset).
                item.stamp_utc = item._stamp_utc;
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // No property here carries PrimaryKey, so the helper reports that there is no key
                // value.
                value = null;
                return false;
            }
        }
    }
}
