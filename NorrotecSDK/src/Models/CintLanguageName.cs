/*
 * Holds a single language-name string constant and no other members.
 */
namespace Norrotec.SDK.Models
{
    public class CintLanguageName
    {
        public const string ENGLISH = "English";
    }
}
