/*
 * Models one named setting owned by a tenant. It holds a plain value, an encrypted value and a
 * flag telling which of the two is used. GetFieldType maps each declared column name to a
 * FieldType and hands any other name, such as the two timestamps, to SDKModel. The static
 * GetSortField turns a requested column name into the name a sort should use.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for tenant settings object summary.
    /// </summary>
    public class TenantSettingInfo : SDKModel
    {
        public TenantSettingInfo()
        {
        }

		//	Dehydrated:
        
		#region -- dehydrated properties --
        public virtual System.Guid tenantsetting_id { get; set; }
        public virtual System.Guid tenant_id { get; set; }
        public virtual string name { get; set; }
        /// <summary>
        /// Tells whether value or value_encrypted carries the setting. The Obsolete attribute on
        /// value makes the compiler warn at every direct use of value.
        /// </summary>
        public virtual bool is_encrypted { get; set; }
        public virtual string description { get; set; }
		[System.Obsolete("Use GetValue(), value could be encrypted")]
        public virtual string value { get; set; }
		public virtual string value_encrypted { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class TenantSetting in namespace Norrotec.SDK.Models.
        
		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "tenantsetting_id":
                    return FieldType.GUID;
                case                "tenant_id":
                    return FieldType.GUID;
                case                "name":
                    return FieldType.STRING;
                case                "is_encrypted":
                    return FieldType.BOOL;
                case                "description":
                    return FieldType.STRING;
                case                "value":
                    return FieldType.STRING;
                case                "value_encrypted":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }

		//	This method returns the sort field to use in any persistence DB.
		public static string GetSortField(string name)
		{
			// Every known column comes back unchanged, string columns included, so name and
			// description get no keyword suffix here.
			switch(name)
			{
				case "tenantsetting_id":
				case "tenant_id":
				case "name":
				case "is_encrypted":
				case "description":
				case "value":
				case "value_encrypted":
					return name;
                default:
                    // A null name also lands here because no case matches null. Null or undotted
                    // unknown names return an empty string, so "patch_utc" yields "". A dotted
                    // path such as "a.b" passes through as it is.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name; //  as is
			}
		} //	end of method	GetSortField()
    } //  end of class TenantSettingInfo
} //  end of namespace
