/*
 * TutorialResponseAnswer inherits all fields from TutorialResponseAnswerInfo and adds none.
 */
namespace Norrotec.SDK.Models
{
    public class TutorialResponseAnswer : TutorialResponseAnswerInfo
    {
        public TutorialResponseAnswer()
        {

        }
    }
}
