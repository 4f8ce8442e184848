/*
 * Concrete answer type; inherits every field and lookup from BrandProfileAnswerInfo.
 */
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandProfileAnswer : BrandProfileAnswerInfo
    {
        public BrandProfileAnswer()
        {
        }
    }
}
