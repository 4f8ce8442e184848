/*
 * Defines CintAnswer and CintAnswerQuestionCountry as empty subclasses, plus the info class that
 * links a country, a question and an answer by id with an active flag. GetFieldType types the four
 * ids as GUID and active as BOOL, deferring other names to the base. GetSortField returns the
 * listed ids, active and the two object members unchanged, and gives '' for unknown names without
 * a dot.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class CintAnswer : CintAnswerInfo
	{
		public CintAnswer()
		{
		}
	}

	public class CintAnswerQuestionCountry : CintAnswerQuestionCountryInfo
	{
		public CintAnswerQuestionCountry()
		{
		}
	}

	public class CintAnswerQuestionCountryInfo : SDKModel
	{
		public CintAnswerQuestionCountryInfo()
		{
		}

		public virtual Guid cint_answer_question_country_id { get; set; }
		public virtual Guid cint_country_id { get; set; }
		public virtual Guid cint_question_id { get; set; }
		public virtual Guid cint_answer_id { get; set; }
		public virtual bool active { get; set; }
		/// <summary>
		/// Both object members carry Obsolete, so using them raises a build warning. GetSortField
		/// still returns their names unchanged.
		/// </summary>
		[Obsolete("Obsolete, use CintQuestionCountry instead")]
		public CintAnswer cint_answer { get; set; }
		[Obsolete("Obsolete,  use CintQuestionCountry instead")]
		public CintQuestion cint_question { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(cint_answer_question_country_id)):
					return FieldType.GUID;
				case (nameof(cint_country_id)):
					return FieldType.GUID;
				case (nameof(cint_question_id)):
					return FieldType.GUID;
				case (nameof(cint_answer_id)):
					return FieldType.GUID;
				case (nameof(active)):
					return FieldType.BOOL;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(cint_answer_question_country_id)):
				case (nameof(cint_country_id)):
				case (nameof(cint_question_id)):
				case (nameof(cint_answer_id)):
				case (nameof(active)):
					return name;
				case (nameof(cint_answer)):
				case (nameof(cint_question)):
					return name;
				default:
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}
					return name;
			}
		}
	}

}
