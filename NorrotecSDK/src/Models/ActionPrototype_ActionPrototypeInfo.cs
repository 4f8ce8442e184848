using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This type adds nothing to ActionPrototypeInfo. It exists so the plain name can be used while
    /// the field set and lookups stay in the Info class.
    /// </summary>
    public class ActionPrototype : ActionPrototypeInfo
    {
        public ActionPrototype() : base()
        {
        }
    }

	public class ActionPrototypeInfo : SDKModel
	{
		public ActionPrototypeInfo() : base()
		{
		}

		public virtual Guid                               action_prototype_id { get; set; } 
		public virtual ActionKind                         action_kind { get; set; } 

		/// <summary>
		/// Newtonsoft.Json skips this property when serializing and deserializing, so it is never
		/// sent or filled from JSON. GetFieldType and GetSortField still accept its name.
		/// </summary>
		[JsonIgnore]
		public virtual string                             action_json { get; set; } 
		/// <summary>
		/// This is nullable, yet GetFieldType reports it as INT the same as the non-nullable
		/// action_kind. A missing value is simply null rather than a distinct type.
		/// </summary>
		public virtual StepKind?                          step_kind { get; set; } 
		public virtual ActionPrototypeCategory            action_prototype_category { get; set; } 
		public virtual bool                               is_editable { get; set; } 
		public virtual string                             action_text { get; set; } 
		public virtual string                             action_helper_text { get; set; } 
		/// <summary>
		/// This property is not virtual, unlike the stored columns. GetFieldType gives it no type
		/// of its own, but GetSortField does accept it as a sort name.
		/// </summary>
		public Action                                     action { get; set; } 
		public virtual DateTime?                          sync_success_utc { get; set; } 
		public virtual DateTime?                          patch_utc { get; set; } 

        /// <summary>
        /// Only the scalar columns listed below get a type here. Every other name, including
        /// action, sync_success_utc and patch_utc, goes to the base class unchanged.
        /// </summary>
        public override FieldType GetFieldType(string name)
		{
			switch(name)
			{
				case "action_prototype_id" : return FieldType.GUID;
				case "action_kind" : return FieldType.INT;
				case "action_json" : return FieldType.STRING;
				case "step_kind" : return FieldType.INT;
				case "action_prototype_category" : return FieldType.INT;
				case "is_editable" : return FieldType.BOOL;
				case "action_text" : return FieldType.STRING;
				case "action_helper_text" : return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}

		/// Gets the name of the server field that should be
		/// sorted on when this info' member field name is given to sort on (or "" for no valid sort)
		/// <param name="name">name of field to get corresponding server name for</param>
		/// <returns>name of field sort using server should use, or empty string "" for no valid sort</returns>
        public static string GetSortField(string name)
		{
			// Two text fields map to a ".sort" variant for server sorting. Every other listed name
			// passes through unchanged, so calling this again on its own result gives the same
			// name. For example, "action_text" becomes "action_text.sort", and "action_text.sort"
			// stays "action_text.sort".
			switch(name)
			{
				case "action_text" :
				case "action_helper_text" : return name + ".sort";
				case "action_kind" :
				case "action_json" :
				case "is_editable" :
				case "action_prototype_id" :
				case "step_kind" :
				case "action_prototype_category" :
				// These names also contain a dot and would pass through the default branch anyway.
				// Listing them keeps the mapped result explicitly accepted.
				case "action_text.sort" :
				case "action_helper_text.sort" :
				case "action" : return name;
				default:
				{
					// no valid sort
					if(name != null && name.IndexOf('.') >= 0)
					{
					    // allow submodule sorts (field names with a dot in them)
						return name;
					}
				}
				break;
			}
			return "";
		}
	}

    public class ActionRemark : ActionRemarkInfo
    {
        public ActionRemark() : base()
        {
        }
    }

	public class ActionRemarkInfo : SDKModel
	{
		public ActionRemarkInfo() : base()
		{
		}

		public virtual Guid                               action_remark_id { get; set; } 
		public virtual Guid                               action_response_id { get; set; } 
		public virtual Guid                               user_id { get; set; } 
		public virtual Guid                               brand_id { get; set; } 
		public virtual DateTime                           stamp_utc { get; set; } 
		public virtual string                             text { get; set; } 
		public virtual string                             mentions { get; set; } 
		public virtual bool                               as_brand { get; set; } 
		/// <summary>
		/// This is a count carried alongside replies. It is a separate value, so it need not equal
		/// the number of items in replies.
		/// </summary>
		public int                                        reply_total { get; set; } 
		public Guid                                       action_id { get; set; } 
		public UserSimple                                 user_info { get; set; } 
		public bool                                       liked { get; set; } 
		/// <summary>
		/// This holds a page of replies of the same shape as ActionRemarkReplyInfo below.
		/// </summary>
		public ListResult<ActionRemarkReply>              replies { get; set; } 
		public int                                        likes { get; set; } 
		public virtual DateTime?                          sync_success_utc { get; set; } 
		public virtual DateTime?                          patch_utc { get; set; } 

        /// <summary>
        /// Only the stored columns are typed here. The counts, liked flag, user_info and replies
        /// are left to the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
		{
			switch(name)
			{
				case "action_remark_id" : return FieldType.GUID;
				case "action_response_id" : return FieldType.GUID;
				case "user_id" : return FieldType.GUID;
				case "brand_id" : return FieldType.GUID;
				case "stamp_utc" : return FieldType.DATETIME;
				case "text" : return FieldType.STRING;
				case "mentions" : return FieldType.STRING;
				case "as_brand" : return FieldType.BOOL;
			}
			return base.GetFieldType(name);
		}

		/// Gets the name of the server field that should be
		/// sorted on when this info' member field name is given to sort on (or "" for no valid sort)
		/// <param name="name">name of field to get corresponding server name for</param>
		/// <returns>name of field sort using server should use, or empty string "" for no valid sort</returns>
        public static string GetSortField(string name)
		{
			// "likes" is the only field redirected to a ".sort" server name. "likes.sort" is
			// accepted so an already-mapped name survives a second lookup.
			switch(name)
			{
				case "likes" : return name + ".sort";
				case "liked" :
				case "action_remark_id" :
				case "action_response_id" :
				case "user_id" :
				// Nested and computed members like replies, user_info, reply_total and liked are
				// accepted as sort names. GetFieldType has no entry for them and defers to the
				// base class.
				case "replies" :
				case "brand_id" :
				case "mentions" :
				case "as_brand" :
				case "stamp_utc" :
				case "action_id" :
				case "user_info" :
				case "text" :
				case "reply_total" :
				case "likes.sort" : return name;
				default:
				{
					// no valid sort
					if(name != null && name.IndexOf('.') >= 0)
					{
					    // allow submodule sorts (field names with a dot in them)
						return name;
					}
				}
				break;
			}
			return "";
		}
	}

    public class ActionRemarkReply : ActionRemarkReplyInfo
    {
        public ActionRemarkReply() : base()
        {
        }
    }

	public class ActionRemarkReplyInfo : SDKModel
	{
		public ActionRemarkReplyInfo() : base()
		{
		}

		public virtual Guid                               action_remark_reply_id { get; set; } 
		public virtual Guid                               action_remark_id { get; set; } 
		public virtual Guid                               action_response_id { get; set; } 
		public virtual Guid                               user_id { get; set; } 
		public virtual Guid                               brand_id { get; set; } 
		public virtual DateTime                           stamp_utc { get; set; } 
		public virtual string                             text { get; set; } 
		public virtual string                             mentions { get; set; } 
		public virtual bool                               as_brand { get; set; } 
		public bool                                       liked { get; set; } 
		public UserSimple                                 user_info { get; set; } 
		public Guid                                       action_id { get; set; } 
		public int                                        likes { get; set; } 
		public virtual DateTime?                          sync_success_utc { get; set; } 
		public virtual DateTime?                          patch_utc { get; set; } 

        /// <summary>
        /// action_id, likes, liked and user_info get no type here and go to the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
		{
			switch(name)
			{
				case "action_remark_reply_id" : return FieldType.GUID;
				case "action_remark_id" : return FieldType.GUID;
				case "action_response_id" : return FieldType.GUID;
				case "user_id" : return FieldType.GUID;
				case "brand_id" : return FieldType.GUID;
				case "stamp_utc" : return FieldType.DATETIME;
				case "text" : return FieldType.STRING;
				case "mentions" : return FieldType.STRING;
				case "as_brand" : return FieldType.BOOL;
			}
			return base.GetFieldType(name);
		}

		/// Gets the name of the server field that should be
		/// sorted on when this info' member field name is given to sort on (or "" for no valid sort)
		/// <param name="name">name of field to get corresponding server name for</param>
		/// <returns>name of field sort using server should use, or empty string "" for no valid sort</returns>
        public static string GetSortField(string name)
		{
			// This follows the same rules as the remark version: "likes" maps to "likes.sort",
			// other listed names pass through, dotted names pass through, and the rest give "".
			switch(name)
			{
				case "likes" : return name + ".sort";
				case "liked" :
				case "action_remark_reply_id" :
				case "action_remark_id" :
				case "action_response_id" :
				case "user_id" :
				case "brand_id" :
				case "mentions" :
				case "as_brand" :
				case "stamp_utc" :
				case "user_info" :
				case "action_id" :
				case "text" :
				case "likes.sort" : return name;
				default:
				{
					// no valid sort
					if(name != null && name.IndexOf('.') >= 0)
					{
					    // allow submodule sorts (field names with a dot in them)
						return name;
					}
				}
				break;
			}
			return "";
		}
	}

    public class ActionRemarkReplyFeedback : ActionRemarkReplyFeedbackInfo
    {
        public ActionRemarkReplyFeedback() : base()
        {
        }
    }

	/// <summary>
	/// This records one like on a reply. like_utc is nullable, so a record may exist without a like
	/// time.
	/// </summary>
	public class ActionRemarkReplyFeedbackInfo : SDKModel
	{
		public ActionRemarkReplyFeedbackInfo() : base()
		{
		}

		public virtual Guid                               action_remark_reply_feedback_id { get; set; } 
		public virtual Guid                               action_remark_reply_id { get; set; } 
		public virtual Guid                               user_id { get; set; } 
		public virtual Guid                               brand_id { get; set; } 
		public virtual DateTime?                          like_utc { get; set; } 
		public virtual DateTime?                          sync_success_utc { get; set; } 
		public virtual DateTime?                          patch_utc { get; set; } 

        public override FieldType GetFieldType(string name)
		{
			switch(name)
			{
				case "action_remark_reply_feedback_id" : return FieldType.GUID;
				case "action_remark_reply_id" : return FieldType.GUID;
				case "user_id" : return FieldType.GUID;
				case "brand_id" : return FieldType.GUID;
				case "like_utc" : return FieldType.DATETIME;
			}
			return base.GetFieldType(name);
		}

		/// Gets the name of the server field that should be
		/// sorted on when this info' member field name is given to sort on (or "" for no valid sort)
		/// <param name="name">name of field to get corresponding server name for</param>
		/// <returns>name of field sort using server should use, or empty string "" for no valid sort</returns>
        public static string GetSortField(string name)
		{
			// Every listed field sorts under its own name. None of them has a ".sort" variant
			// here.
			switch(name)
			{
				case "action_remark_reply_feedback_id" :
				case "action_remark_reply_id" :
				case "user_id" :
				case "brand_id" :
				case "like_utc" : return name;
				default:
				{
					// no valid sort
					if(name != null && name.IndexOf('.') >= 0)
					{
					    // allow submodule sorts (field names with a dot in them)
						return name;
					}
				}
				break;
			}
			return "";
		}
	}

    public class ActionRemarkFeedback : ActionRemarkFeedbackInfo
    {
        public ActionRemarkFeedback() : base()
        {
        }
    }

	/// <summary>
	/// This has the same shape and rules as the reply feedback model, keyed by action_remark_id
	/// instead.
	/// </summary>
	public class ActionRemarkFeedbackInfo : SDKModel
	{
		public ActionRemarkFeedbackInfo() : base()
		{
		}

		public virtual Guid                               action_remark_feedback_id { get; set; } 
		public virtual Guid                               action_remark_id { get; set; } 
		public virtual Guid                               user_id { get; set; } 
		public virtual Guid                               brand_id { get; set; } 
		public virtual DateTime?                          like_utc { get; set; } 
		public virtual DateTime?                          sync_success_utc { get; set; } 
		public virtual DateTime?                          patch_utc { get; set; } 

        public override FieldType GetFieldType(string name)
		{
			switch(name)
			{
				case "action_remark_feedback_id" : return FieldType.GUID;
				case "action_remark_id" : return FieldType.GUID;
				case "user_id" : return FieldType.GUID;
				case "brand_id" : return FieldType.GUID;
				case "like_utc" : return FieldType.DATETIME;
			}
			return base.GetFieldType(name);
		}

		/// Gets the name of the server field that should be
		/// sorted on when this info' member field name is given to sort on (or "" for no valid sort)
		/// <param name="name">name of field to get corresponding server name for</param>
		/// <returns>name of field sort using server should use, or empty string "" for no valid sort</returns>
        public static string GetSortField(string name)
		{
			// Identity mapping for the listed fields. A dotted name passes through, and anything
			// else, or null, gives "".
			switch(name)
			{
				case "action_remark_feedback_id" :
				case "action_remark_id" :
				case "user_id" :
				case "brand_id" :
				case "like_utc" : return name;
				default:
				{
					// no valid sort
					if(name != null && name.IndexOf('.') >= 0)
					{
					    // allow submodule sorts (field names with a dot in them)
						return name;
					}
				}
				break;
			}
			return "";
		}
	}
}
