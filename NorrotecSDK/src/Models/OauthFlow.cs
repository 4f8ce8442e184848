using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The retrieval-sized model for OauthFlow
/// </summary>
public class OauthFlow : OauthFlowInfo
{
}
}
