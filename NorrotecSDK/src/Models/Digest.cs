/*
 * Digest reuses DigestInfo's properties and field-type lookup, adding no members.
 */
namespace Norrotec.SDK.Models
{
    public class Digest : DigestInfo
    {
    }
}
