/*
 * Holds a decimal amount with its currency text and a UTC timestamp.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class CintCpi
	{
		public decimal amount { get; set; }
		public string currency { get; set; }
		public DateTime time_stamp_utc { get; set; }
	}

}
