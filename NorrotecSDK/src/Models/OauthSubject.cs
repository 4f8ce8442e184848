using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The retrieval-sized model for OauthSubject
/// </summary>
public class OauthSubject : OauthSubjectInfo
{
}
}
