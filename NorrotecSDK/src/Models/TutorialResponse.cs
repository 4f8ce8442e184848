/*
 * TutorialResponse is a TutorialResponseInfo subclass whose constructor adds no state.
 */
namespace Norrotec.SDK.Models
{
    public class TutorialResponse : TutorialResponseInfo
    {
        public TutorialResponse()
        {
        }

    }
}
