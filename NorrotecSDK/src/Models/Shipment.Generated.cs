/*
 * Concrete shipment type, adding only a parameterless constructor to ShipmentInfo.
 */
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Models
{
	public class Shipment: ShipmentInfo
	{
        public Shipment()
		{
		}
	}
}
