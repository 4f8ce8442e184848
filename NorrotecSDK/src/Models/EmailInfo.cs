using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `email` 
	/// </summary>
	public class EmailInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid email_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool should_send { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool sent { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual int attempts { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string from_name { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string from_email { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string to_name { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string to_email { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string subject { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string message_type_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string message_type_name { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual Norrotec.SDK.Models.EmailSuppressionGroup suppression_group { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string transport_tag { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> transport_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual Norrotec.SDK.Models.Dependency dependencies { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string brand { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string callback { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string cc_list { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string body { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string transport_log { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Gets the field type of a field.
		/// </summary>
		/// <param name="name">The name of the field to get the type for.</param>
		public override FieldType GetFieldType(string name)
		{
			// suppression_group and dependencies are enum-typed, so both report INT.
			switch (name)
			{
				case "email_id":
					return FieldType.GUID;
				// should_send and sent are separate flags, so any combination of the two can be
				// stored.
				case "should_send":
					return FieldType.BOOL;
				case "sent":
					return FieldType.BOOL;
				case "attempts":
					return FieldType.INT;
				case "from_name":
					return FieldType.STRING;
				case "from_email":
					return FieldType.STRING;
				case "to_name":
					return FieldType.STRING;
				case "to_email":
					return FieldType.STRING;
				case "subject":
					return FieldType.STRING;
				case "message_type_id":
					return FieldType.STRING;
				case "message_type_name":
					return FieldType.STRING;
				// The enum's numeric value is what is typed and compared here.
				case "suppression_group":
					return FieldType.INT;
				case "transport_tag":
					return FieldType.STRING;
				case "transport_utc":
					return FieldType.DATETIME;
				case "dependencies":
					return FieldType.INT;
				case "brand":
					return FieldType.STRING;
				case "callback":
					return FieldType.STRING;
				case "cc_list":
					return FieldType.STRING;
				case "body":
					return FieldType.STRING;
				case "transport_log":
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}
		
		/// <summary>
		/// Gets the field name to sort by.
		/// </summary>			
		/// <param name="name">The name of the column to get the database field name for</param>
		public static string GetSortField(string name)
		{
			// to_name, subject and to_email sort on their ".keyword" variants; every other listed
			// field sorts on its raw name.
			switch (name)
			{
				case "to_name":
				case "subject":
				case "to_email":
					// Example: "subject" becomes "subject.keyword". Here the suffix is ".keyword",
					// not the ".sort" used by other models.
					return (name+".keyword");
				// The raw names "to_name.keyword" and the like are not listed, so they reach the
				// default branch. Because they contain a dot, they pass through unchanged.
				case "cc_list":
				case "email_id":
				case "attempts":
				case "callback":
				case "should_send":
				case "sent":
				case "body":
				case "from_name":
				case "from_email":
				case "message_type_id":
				case "message_type_name":
				case "suppression_group":
				case "transport_tag":
				case "transport_utc":
				case "transport_log":
				case "dependencies":
				case "brand":
					return name;
				default:
					// Null or an unknown undotted name returns "", never the name itself.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
