/*
 * Represents an income level row in Realm: string id, integer priority, external identifier,
 * display name and UTC timestamp, with no primary key. Reads and writes go to the realm once
 * IsManaged is true and to private fields before that, with change events raised only in the
 * unmanaged path. RealmHelper ties the type into Realm: it makes empty objects, copies the private
 * fields into the stored object, and reports that there is no key.
 */
using System;

namespace Norrotec.Native.Models.App
{
    using Realms;

    [Preserve(true, false)]
    [Woven(typeof(IncomeLevel.RealmHelper))]
    public class IncomeLevel : RealmObject
    {
        [Preserve]
        public IncomeLevel()
        {
        }

        /// <summary>
        /// Virtual, like the other properties except stamp_utc, so a derived type can override the
        /// accessor.
        /// </summary>
        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public virtual string income_level_id
        {
            get { return IsManaged ? (string)GetValue(nameof(income_level_id)) : _income_level_id; }
            // The property name passed to SetValue comes from nameof, so renaming the property
            // renames the stored column name too.
            set { if(IsManaged) SetValue(nameof(income_level_id), value); else { _income_level_id = value; RaisePropertyChanged(nameof(income_level_id)); } }
        }
        string _income_level_id;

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
        public virtual string income_level_name
        {
            get { return IsManaged ? (string)GetValue(nameof(income_level_name)) : _income_level_name; }
            set { if(IsManaged) SetValue(nameof(income_level_name), value); else { _income_level_name = value; RaisePropertyChanged(nameof(income_level_name)); } }
        }
        string _income_level_name;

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
                return new IncomeLevel();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var item = (IncomeLevel)instance;
                // Each string field is skipped under skipDefaults only when null; an empty string
                // still counts as a value and is written.
                if (!skipDefaults || item._income_level_id != null) item.income_level_id = item._income_level_id;
                // A priority of 0 is indistinguishable from unset here. With skipDefaults true it
                // is never written, so an existing stored priority stays unchanged.
                if (!skipDefaults || item._priority != 0) item.priority = item._priority;
                if (!skipDefaults || item._external_identifier != null) item.external_identifier = item._external_identifier;
                if (!skipDefaults || item._income_level_name != null) item.income_level_name = item._income_level_name;
                // Written unconditionally, unlike the fields above.
                item.stamp_utc = item._stamp_utc;
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                value = null;
                // No key exists on this type, so the out value is null and the result false.
                return false;
            }
        }
    }
}
