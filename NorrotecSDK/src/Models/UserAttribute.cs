/*
 * UserAttribute adds nothing to the fields of UserAttributeInfo.
 */
namespace Norrotec.SDK.Models
{
    public class UserAttribute : UserAttributeInfo
    {
    }
}
