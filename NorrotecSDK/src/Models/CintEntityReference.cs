/*
 * Refers to an entity by int id, Guid or name; value is an alias that reads and writes id.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class CintEntityReference
	{
		public int? id { get; set; }
		public Guid? guid { get; set; }
		public string name { get; set; }
		public int? value { get => id; set => id = value; }
	}
}
