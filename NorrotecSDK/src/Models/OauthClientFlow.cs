using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The retrieval-sized model for OauthClientFlow
/// </summary>
public class OauthClientFlow : OauthClientFlowInfo
{
}
}
