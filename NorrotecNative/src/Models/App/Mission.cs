/*
 * Keeps a mission record in Realm, keyed by the string mission_id. Alongside the key it holds an
 * integer kind, a UTC timestamp, a started flag, an optional in_use timestamp, an integer weight
 * and a JSON text payload. Managed instances read and write the realm, and unmanaged ones use
 * backing fields and raise change events. The nested helper copies every field except the key into
 * the realm. It supplies the key separately through TryGetPrimaryKeyValue, returning true.
 */
using System;

namespace Norrotec.Native.Models.App
{
    using Realms;

    [Preserve(true, false)]
    [Woven(typeof(Mission.RealmHelper))]
    public class Mission : RealmObject
    {
        [Preserve]
        public Mission()
        {
        }

        /// <summary>
        /// PrimaryKey makes mission_id the unique key; its managed setter uses SetValueUnique, the
        /// Realm setter for key properties, instead of SetValue.
        /// </summary>
        [PrimaryKey]
        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string mission_id
        {
            get { return IsManaged ? (string)GetValue(nameof(mission_id)) : _mission_id; }
            set { if(IsManaged) SetValueUnique(nameof(mission_id), value); else { _mission_id = value; RaisePropertyChanged(nameof(mission_id)); } }
        }
        string _mission_id;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public int mission_kind
        {
            get { return IsManaged ? (int)GetValue(nameof(mission_kind)) : _mission_kind; }
            set { if(IsManaged) SetValue(nameof(mission_kind), value); else { _mission_kind = value; RaisePropertyChanged(nameof(mission_kind)); } }
        }
        int _mission_kind;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public DateTimeOffset stamp_utc
        {
            get { return IsManaged ? (DateTimeOffset)GetValue(nameof(stamp_utc)) : _stamp_utc; }
            set { if(IsManaged) SetValue(nameof(stamp_utc), value); else { _stamp_utc = value; RaisePropertyChanged(nameof(stamp_utc)); } }
        }
        DateTimeOffset _stamp_utc;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public bool has_started
        {
            get { return IsManaged ? (bool)GetValue(nameof(has_started)) : _has_started; }
            set { if(IsManaged) SetValue(nameof(has_started), value); else { _has_started = value; RaisePropertyChanged(nameof(has_started)); } }
        }
        bool _has_started;

        /// <summary>
        /// Nullable, so null is a real stored state distinct from any timestamp.
        /// </summary>
        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public DateTimeOffset? in_use
        {
            get { return IsManaged ? (DateTimeOffset?)GetValue(nameof(in_use)) : _in_use; }
            set { if(IsManaged) SetValue(nameof(in_use), value); else { _in_use = value; RaisePropertyChanged(nameof(in_use)); } }
        }
        DateTimeOffset? _in_use;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public int weight
        {
            get { return IsManaged ? (int)GetValue(nameof(weight)) : _weight; }
            set { if(IsManaged) SetValue(nameof(weight), value); else { _weight = value; RaisePropertyChanged(nameof(weight)); } }
        }
        int _weight;

        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string json
        {
            get { return IsManaged ? (string)GetValue(nameof(json)) : _json; }
            set { if(IsManaged) SetValue(nameof(json), value); else { _json = value; RaisePropertyChanged(nameof(json)); } }
        }
        string _json;

        class RealmHelper : Realms.Weaving.IRealmObjectHelper
        {
            [Preserve]
            public RealmHelper()
            {
            }

            public RealmObjectBase CreateInstance()
            {
                return new Mission();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var item = (Mission)instance;
                // mission_id is left out of this copy and is exposed through TryGetPrimaryKeyValue
                // instead. The remaining fields follow the skipDefaults rule: a zero kind or
                // weight, or a null json, is skipped when skipDefaults is true.
                if (!skipDefaults || item._mission_kind != 0) item.mission_kind = item._mission_kind;
                item.stamp_utc = item._stamp_utc;
                // A false flag is treated as the default, so under skipDefaults only true is
                // written; false with skipDefaults false is still written.
                if (!skipDefaults || item._has_started) item.has_started = item._has_started;
                // in_use has no default check, so a null here is written every time and clears any
                // stored timestamp.
                item.in_use = item._in_use;
                if (!skipDefaults || item._weight != 0) item.weight = item._weight;
                if (!skipDefaults || item._json != null) item.json = item._json;
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // Returns the unmanaged object's mission_id as the key and true, even when that id
                // is null.
                value = ((Mission)instance).mission_id;
                return true;
            }
        }
    }
}
