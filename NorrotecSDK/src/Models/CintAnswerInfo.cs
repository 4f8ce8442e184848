/*
 * Defines the answer record: an id, an integer cint_indentifier, a name and an active flag.
 * GetFieldType types all four by name and defers others to the base. GetSortField maps
 * cint_answer_name to 'cint_answer_name.sort' and keeps the rest, then falls past the switch to
 * return '' for null or any unknown name without a dot.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class CintAnswerInfo : SDKModel
	{
		public CintAnswerInfo()
		{
		}

		public virtual Guid cint_answer_id { get; set; }
		public virtual int cint_indentifier { get; set; }
		public virtual string cint_answer_name { get; set; }
		public virtual bool active { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(cint_answer_id)):
					return FieldType.GUID;
				case (nameof(cint_indentifier)):
					return FieldType.INT;
				case (nameof(cint_answer_name)):
					return FieldType.STRING;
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

				case (nameof(cint_answer_name)):
					return name + ".sort";
				case (nameof(cint_answer_id)):
				case (nameof(cint_indentifier)):
				case (nameof(cint_answer_name) + ".sort"):
				case (nameof(active)):
					return name;
			}
			if (name == null || name.IndexOf('.') < 0)
			{
				return "";
			}
			return name;
		}
	}

}
