/*
 * DigestRequest reuses DigestRequestInfo's properties and field-type lookup, adding nothing.
 */
namespace Norrotec.SDK.Models
{
    public class DigestRequest : DigestRequestInfo
    {
    }
}
