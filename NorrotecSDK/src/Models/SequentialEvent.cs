/*
 * Inherits all members of SequentialEventInfo and adds none of its own.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class SequentialEvent : SequentialEventInfo {
	}
}
