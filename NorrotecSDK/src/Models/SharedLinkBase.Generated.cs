/*
 * Base for shared links, adding a nullable mission update time to SDKModel.
 */
using System;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Models
{
	public class SharedLinkBase: SDKModel
	{
		public System.Nullable<System.DateTime> mission_last_updated_utc { get; set; }
		
        public SharedLinkBase()
		{
		}
	}
}
