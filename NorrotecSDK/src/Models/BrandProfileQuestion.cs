/*
 * Concrete question type; all fields and lookups come from BrandProfileQuestionInfo.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandProfileQuestion : BrandProfileQuestionInfo
    {
        public BrandProfileQuestion()
        {
        }
    }
}
