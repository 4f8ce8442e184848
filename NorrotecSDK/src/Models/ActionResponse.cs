using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
	#region ActionResponse
	
   public class ActionResponse : ActionResponseInfo
	{
		public ActionResponse() : base()
		{
		}

		public virtual DateTime?         spam_verified_utc  { get; set; } // when spam was verified. this is set by the server side logic responsible for catching and filtering bad data
		public virtual DateTime?         spam_attempt_utc  { get; set; } // last time spam was attempted to be verified
		public virtual DateTime?         language_processed_utc  { get; set; } // when the answer was last processed for language
		public virtual int               language_attempts  { get; set; } // number of times processing has been attempted for this answer
		public virtual string            spam_notes  { get; set; } // if the answer was marked as spam, this will describe why
		public virtual string            device_os  { get; set; } // detected operating system on which the user is taking the survey
		public virtual string            device_ip  { get; set; } // the IP address of the device where the answer is being made
		public virtual string            device_agent  { get; set; } // agent string of the device taking the survey
		public virtual string            device_platform_version  { get; set; } // version number of the operating sytem
		public virtual string            fingerprint  { get; set; } // the fingerprint of the device at the time of the response
		public virtual string            client_app  { get; set; } // the client application using this interviewExecuter provided to the interview to indicate client use
		public virtual string            language_processed_log  { get; set; } // any logging from the processing attempt on this answer. this is useful for debugging language processing
		public virtual string            key_phrases_json  { get; set; } // as determined by the language processing engine
		public virtual string            key_words_json  { get; set; } // as determined by the language processing engine
		/// <summary>
		/// The first ID in the array is the user this response is attributed to. The order of the
		/// array therefore matters.
		/// </summary>
		public virtual string            user_attribution_ids_json  { get; set; } // JSON array of IDs for the users involved in a multiple-user response, where this response is being attributed to the first user in the list
		public virtual string            pos_tags  { get; set; } // as determined by the language processing engine
		public virtual string            allow_unexpected_answer_notes  { get; set; } // support field to help preserve information about whether an unexpected answer was allowed in cases where there's some question
		/// <summary>
		/// Newtonsoft.Json ignores this property, so piped answers are neither sent nor read
		/// through JSON serialization of this model.
		/// </summary>
		[JsonIgnore]
		public virtual string   piped_answers_json  { get; set; } // any answer for a piped answer that may have been included in the response at the time the response was submitted (note: can only have one piped answer per response at a time)

		/// <summary>
		/// This is declared without virtual, unlike the other members of this class.
		/// </summary>
		public Guid user_id {get;set;}
		
	}
	#endregion ActionResponse

	#region ActionResponse Related Classes

	#region ActionResponseAnswer

    public class ActionResponseAnswer : ActionResponseAnswerInfo
    {
        public ActionResponseAnswer() : base()
        {
        }
    }

	public class ActionResponseAnswerInfo : SDKModel
	{
		public ActionResponseAnswerInfo() : base()
		{
		}

		public virtual Guid                      answer_response_answer_id { get; set; } // comes from data.unique_id from request
		public virtual Guid                      action_response_id { get; set; } 
		public virtual Guid                      action_setting_id { get; set; } // matches the action_settings table's primary key
		/// <summary>
		/// This is null unless the connector stores two settings, such as a duration with a start
		/// and an end.
		/// </summary>
		public virtual Guid?                     action_setting_id_secondary { get; set; } // matches the primary key of multiple-connector action_setting_id (like in the case of a duration connector that saves the start and end time)
		public virtual Guid?                     asset_id { get; set; } // the id of the file asset that contains aditional information about the results (e.g. image or file or PoP Thumb)
		public virtual Guid                      brand_id { get; set; } // brand that made this response
		public virtual string                    response_display { get; set; } // the text that is displayed
		public virtual string                    response_value { get; set; } // the value that was responded
		/// <summary>
		/// These two objects are not in GetFieldType or GetSortField. Type lookups for them go to
		/// the base class, and sorting on them without a dot gives "".
		/// </summary>
		public AssetData                         photo { get; set; } // populated at response-time if data (the photo) is given by user, sometimes useful to have local, eg. with favorite photo shortcuts
		public UploadedFile                      photo_upload { get; set; } // when this object is returned, it contains details about the asset upload operation (if one was needed)
		public virtual DateTime?                 sync_success_utc { get; set; } 
		public virtual DateTime?                 patch_utc { get; set; } 

        /// <summary>
        /// Nullable GUIDs are reported as GUID just like the required ones.
        /// </summary>
        public override FieldType GetFieldType(string name)
		{
			switch(name)
			{
				case "answer_response_answer_id" : return FieldType.GUID;
				case "action_response_id" : return FieldType.GUID;
				case "action_setting_id" : return FieldType.GUID;
				case "action_setting_id_secondary" : return FieldType.GUID;
				case "asset_id" : return FieldType.GUID;
				case "brand_id" : return FieldType.GUID;
				case "response_display" : return FieldType.STRING;
				case "response_value" : return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}

		/// Gets the name of the server field that should be
		/// sorted on when this info' member field name is given to sort on (or "" for no valid sort)
		/// <param name="name">name of field to get corresponding server name for</param>
		/// <returns>name of field sort using server should use, or empty string "" for no valid sort</returns>
        public static string GetSortField(string name)
		{
			// Identity mapping only. Unknown names without a dot, and null, give "" for no valid
			// sort.
			switch(name)
			{
				case "answer_response_answer_id" :
				case "action_response_id" :
				case "action_setting_id" :
				case "action_setting_id_secondary" :
				case "asset_id" :
				case "brand_id" :
				case "response_display" :
				case "response_value" : return name;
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
	#endregion ActionResponseAnswer

	#region ActionResponseFeedback

    public class ActionResponseFeedback : ActionResponseFeedbackInfo
    {
        public ActionResponseFeedback() : base()
        {
        }
    }

	/// <summary>
	/// This records one like on a response. like_utc is nullable, so a feedback row can exist with
	/// no like time.
	/// </summary>
	public class ActionResponseFeedbackInfo : SDKModel
	{
		public ActionResponseFeedbackInfo() : base()
		{
		}

		public virtual Guid                      action_response_feedback_id { get; set; } 
		public virtual Guid                      action_response_id { get; set; } 
		public virtual Guid                      user_id { get; set; } 
		public virtual Guid                      brand_id { get; set; } 
		public virtual DateTime?                 like_utc { get; set; } 
		public virtual DateTime?                 sync_success_utc { get; set; } 
		public virtual DateTime?                 patch_utc { get; set; } 

        /// <summary>
        /// Only the IDs and like_utc are typed here. The sync and patch timestamps fall to the base
        /// class.
        /// </summary>
        public override FieldType GetFieldType(string name)
		{
			switch(name)
			{
				case "action_response_feedback_id" : return FieldType.GUID;
				case "action_response_id" : return FieldType.GUID;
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
			// The listed fields sort under their own names. Dotted names pass through unchecked,
			// and anything else gives "".
			switch(name)
			{
				case "action_response_feedback_id" :
				case "action_response_id" :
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
	#endregion ActionResponseFeedback

	#endregion ActionResponse Related Classes
}
