/*
 * Models a parenting entry in Realm with a string id, a priority, an external identifier, a name
 * and a UTC timestamp, and declares no primary key. Every accessor checks IsManaged. Managed
 * objects use realm storage, and unmanaged objects use a private field and raise change events.
 * When the object is written, the nested RealmHelper pushes those fields into the realm through
 * the public properties.
 */
using System;

namespace Norrotec.Native.Models.App
{
    using Realms;

    [Preserve(true, false)]
    [Woven(typeof(Parenting.RealmHelper))]
    public class Parenting : RealmObject
    {
        [Preserve]
        public Parenting()
        {
        }

        /// <summary>
        /// Not marked PrimaryKey, so duplicate parenting_id values are not prevented by Realm.
        /// </summary>
        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string parenting_id
        {
            get { return IsManaged ? (string)GetValue(nameof(parenting_id)) : _parenting_id; }
            // The setter writes the field and notifies only when unmanaged; otherwise the realm
            // holds the value and the field is left untouched.
            set { if(IsManaged) SetValue(nameof(parenting_id), value); else { _parenting_id = value; RaisePropertyChanged(nameof(parenting_id)); } }
        }
        string _parenting_id;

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
        public string parenting_name
        {
            get { return IsManaged ? (string)GetValue(nameof(parenting_name)) : _parenting_name; }
            set { if(IsManaged) SetValue(nameof(parenting_name), value); else { _parenting_name = value; RaisePropertyChanged(nameof(parenting_name)); } }
        }
        string _parenting_name;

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
                return new Parenting();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var item = (Parenting)instance;
                // Under skipDefaults, null strings and a zero priority are not assigned. For
                // example, a name of null keeps the stored name, while "x" replaces it.
                if (!skipDefaults || item._parenting_id != null) item.parenting_id = item._parenting_id;
                if (!skipDefaults || item._priority != 0) item.priority = item._priority;
                if (!skipDefaults || item._external_identifier != null) item.external_identifier = item._external_identifier;
                if (!skipDefaults || item._parenting_name != null) item.parenting_name = item._parenting_name;
                // The timestamp is copied without a check, so it always overwrites the stored
                // value.
                item.stamp_utc = item._stamp_utc;
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // No key: the out value is null and the method returns false.
                value = null;
                return false;
            }
        }
    }
}
