/*
 * A reduced brand record holding the id, short name, name and main avatar, with no lookup methods.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandSimple
	{
		public virtual Guid brand_id { get; set; }
		public virtual string short_name { get; set; }
		public virtual string name { get; set; }
		public AssetData avatar_main { get; set; }
	}

}
