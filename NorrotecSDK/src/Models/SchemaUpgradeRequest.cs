/*
 * Inherits all members of SchemaUpgradeRequestInfo and adds none.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class SchemaUpgradeRequest : SchemaUpgradeRequestInfo {
	}
}
