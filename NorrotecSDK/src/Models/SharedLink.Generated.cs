/*
 * Concrete shared link type, adding only a parameterless constructor to SharedLinkInfo.
 */
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Models
{
	public class SharedLink: SharedLinkInfo
	{
        public SharedLink()
		{
		}
	}
}
