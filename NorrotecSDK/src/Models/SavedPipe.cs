/*
 * Inherits everything from SavedPipeInfo and adds nothing.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class SavedPipe : SavedPipeInfo {
	}
}
