/*
 * Concrete shipment schedule type, adding only a parameterless constructor to
 * ShipmentScheduleInfo.
 */
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Models
{
	public class ShipmentSchedule: ShipmentScheduleInfo
	{
        public ShipmentSchedule()
		{
		}
	}
}
