/*
 * Inherits all of PhaseResponseInfo and adds nothing.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class PhaseResponse : PhaseResponseInfo {
	}
}
