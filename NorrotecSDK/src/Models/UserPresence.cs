/*
 * UserPresence adds nothing to the fields of UserPresenceInfo.
 */
namespace Norrotec.SDK.Models
{
    public class UserPresence : UserPresenceInfo
    {
    }
}
