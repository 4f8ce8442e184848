/*
 * UserLanguage adds nothing to the fields of UserLanguageInfo.
 */
namespace Norrotec.SDK.Models
{
    public class UserLanguage : UserLanguageInfo
    {
    }
}
