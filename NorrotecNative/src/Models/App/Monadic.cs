/*
 * Stores one monadic variant assignment per mission in Realm, keyed by mission_id, with the
 * variant id and the UTC time it was assigned. The properties follow the same managed and
 * unmanaged split as the other models. The helper copies the variant and timestamp and hands back
 * mission_id as the key.
 */
using System;

namespace Norrotec.Native.Models.App
{
    using Realms;

    [Preserve(true, false)]
    [Woven(typeof(Monadic.RealmHelper))]
    public class Monadic : RealmObject
    {
        [Preserve]
        public Monadic()
        {
        }

        /// <summary>
        /// The string literals in these accessors must match the property names exactly, because
        /// nameof is not used to keep them in step.
        /// </summary>
        [PrimaryKey]
        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string mission_id { 
            get { return IsManaged ? (string)GetValue("mission_id") : _mission_id; } 
            // Primary-key writes on a managed object go through SetValueUnique rather than
            // SetValue.
            set { if(IsManaged) SetValueUnique("mission_id", value); else { _mission_id = value; RaisePropertyChanged("mission_id"); } } }
        string _mission_id;
        
        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string monadic_variant_id { 
            get { return IsManaged ? (string)GetValue("monadic_variant_id") : _monadic_variant_id; } 
            set { if(IsManaged) SetValue("monadic_variant_id", value); else { _monadic_variant_id = value; RaisePropertyChanged("monadic_variant_id"); } } }
        string _monadic_variant_id;
        
        [PropertyChanged.DoNotNotify]
        [Preserve]
        [WovenProperty]
        public DateTimeOffset assigned_stamp_utc { 
            get { return IsManaged ? (DateTimeOffset)GetValue("assigned_stamp_utc") : _assigned_stamp_utc; } 
            set { if(IsManaged) SetValue("assigned_stamp_utc", value); else { _assigned_stamp_utc = value; RaisePropertyChanged("assigned_stamp_utc"); } } }
        DateTimeOffset _assigned_stamp_utc;

        class RealmHelper : Realms.Weaving.IRealmObjectHelper
        {
            [Preserve]
            public RealmHelper()
            {
            }

            public RealmObjectBase CreateInstance()
            {
                return new Monadic();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var item = (Monadic)instance;
                // A null variant id is skipped when skipDefaults is true and written as null
                // otherwise. The key is not copied here.
                if (!skipDefaults || item._monadic_variant_id != null) item.monadic_variant_id = item._monadic_variant_id;
                // Always written; an unset assigned time becomes default(DateTimeOffset) in the
                // realm.
                item.assigned_stamp_utc = item._assigned_stamp_utc;
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // Because mission_id is the key, a mission has at most one Monadic row.
                value = ((Monadic)instance).mission_id;
                return true;
            }
        }
   }
}
