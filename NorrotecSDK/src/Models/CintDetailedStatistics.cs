/*
 * Pairs overall statistics with a list of CintQuotaGroup statistics entries.
 */
using System.Collections.Generic;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class CintDetailedStatistics
	{
		public CintStatistics statistics { get; set; }
		public List<CintQuotaGroup> quota_group_statistics { get; set; }
	}
}
