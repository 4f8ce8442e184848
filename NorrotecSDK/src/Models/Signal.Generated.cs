/*
 * Concrete signal type, adding only a parameterless constructor to SignalInfo.
 */
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Models
{
	public class Signal: SignalInfo
	{
        public Signal()
		{
		}
	}
}
