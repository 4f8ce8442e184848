/*
 * Tutorial is a TutorialInfo subclass whose constructor adds no state.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class Tutorial : TutorialInfo
    {
        public Tutorial()
        {

        }

    }
}
