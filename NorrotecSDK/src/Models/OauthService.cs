using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The retrieval-sized model for OauthService
/// </summary>
public class OauthService : OauthServiceInfo
{
}
}
