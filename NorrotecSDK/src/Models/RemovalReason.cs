/*
 * Inherits every member of RemovalReasonInfo and adds none.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class RemovalReason : RemovalReasonInfo {
	}
}
