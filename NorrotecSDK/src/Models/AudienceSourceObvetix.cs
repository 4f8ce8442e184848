/*
 * Declares no members, so Newtonsoft.Json writes an instance as an empty object.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class AudienceSourceObvetix
    {
    }
}
