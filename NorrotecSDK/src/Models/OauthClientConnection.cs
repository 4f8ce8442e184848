/*
 * Adds no members to OauthClientConnectionInfo and inherits all of its fields and lookups.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class OauthClientConnection : OauthClientConnectionInfo {
	}
}
