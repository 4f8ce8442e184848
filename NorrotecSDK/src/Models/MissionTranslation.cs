/*
 * Concrete mission translation model that adds nothing to its base class.
 */
namespace Norrotec.SDK.Models
{
    public class MissionTranslation : MissionTranslationInfo
    {
        public MissionTranslation() : base()
        {
        }
    }
}
