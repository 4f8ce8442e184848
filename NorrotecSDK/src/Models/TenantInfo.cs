using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for tenant object summary.
    /// </summary>
    public class TenantInfo : SDKModel
    {
        public TenantInfo()
        {
        }

        //	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid tenant_id { get; set; }
        public virtual string tenant_name { get; set; }
        public virtual string tenant_code { get; set; }
        public virtual TenantStatus tenant_status { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class Tenant in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "tenant_id":
                    return FieldType.GUID;
                case                "tenant_name":
                    return FieldType.STRING;
                case                "tenant_code":
                    return FieldType.STRING;
                // The enum is stored and filtered as its integer value.
                case                "tenant_status":
                    return FieldType.INT;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any search DB.
		public static string GetSortField(string name)
		{
			// String fields sort on their ".keyword" sub-field, for example "tenant_code" gives
			// "tenant_code.keyword"; ids and status sort on the field itself.
			switch(name)
			{
                //	Need keyword sort on all String fields as defined in the GetFieldType() method:
                case "tenant_name":
                case "tenant_code":
					return name + ".keyword";
				case "tenant_id":
				case "tenant_status":
					return name;
                default:
                    // An unlisted undotted name gives an empty string, so callers must treat "" as
                    // no usable sort; dotted names pass through as given.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }
                    else
                    {
                        return name;
                    }
			}
		} //	end of method	GetSortField()
    } //  end of class TenantInfo
} //  end of namespace
