using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// A set of statistics based on external link sharing the mission
	/// </summary>
	public class ExternalLinkStatistics
	{

		/// <summary>
		/// The number of respondents who have gotten the URL
		/// </summary>
		public Int32 responded { get; set; }

		/// <summary>
		/// The number of respondents who have started the survey
		/// </summary>
		public Int32 started { get; set; }

		/// <summary>
		/// The number of respondents who are pending in the survey (started but not completed or finished)
		/// </summary>
		public Int32 in_survey { get; set; }

		/// <summary>
		/// the number of respondents who have successfully completed the study
		/// </summary>
		public Int32 completes { get; set; }

		/// <summary>
		/// The number of respondents who were not eligible for the study
		/// </summary>
		public Int32 sreeen_outs { get; set; }

		/// <summary>
		/// The number of respondents who the study quota closed because the target had been met
		/// </summary>
		public Int32 quota_fulls { get; set; }

		/// <summary>
		/// The number of respondents who reached the end-time of the survey
		/// </summary>
		public Int32 time_outs { get; set; }

		/// <summary>
		/// The set of respondents (in seconds) who have completed the survey
		/// </summary>
		public Int32 length_of_interview { get; set; }

		/// <summary>
		/// The percentage by which a respondent successfully completes the study.  Calculated as (completes / (screenouts + completes))
		/// </summary>
		public Int32 incidence_rate { get { if (sreeen_outs + completes == 0) return 0; else return (Int32)(((decimal)completes) / (sreeen_outs + completes) * 100); } }

		/// <summary>
		/// The percentage by which a respondent is eligible to complete the study.  Calculated as (completes / responded)
		/// </summary>
		public Int32 completion_rate { get { if (responded == 0) return 0; else return (Int32)(((decimal)completes) / responded * 100); } }

		/// <summary>
		/// The percentage by which a respondent is eligible shut out of the mission.  Calculated as (quota_full / responded)
		/// </summary>
		public Int32 quota_full_rate { get { if (responded == 0) return 0; else return (Int32)(((decimal)quota_fulls) / responded * 100); } }

		/// <summary>
		/// The percentage by which a respondent does not complete the entire survey and loses track of it.  Might be affected by the "close_incomplete" setting of the mission.  Calculated as (time_outs / (responded - time_outs))
		/// </summary>
		public Int32 drop_out_rate { get { if (responded - time_outs == 0) return 0; else return (Int32)(((decimal)time_outs) / (responded - time_outs) * 100); } }

		/// <summary>
		/// Constructor
		/// </summary>
		public ExternalLinkStatistics() { }
	}
}
