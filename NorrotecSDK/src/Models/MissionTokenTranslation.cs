/*
 * Concrete mission token translation model that adds nothing to its base.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class MissionTokenTranslation : MissionTokenTranslationInfo
    {
        public MissionTokenTranslation() : base()
        {
        }
    }
}
