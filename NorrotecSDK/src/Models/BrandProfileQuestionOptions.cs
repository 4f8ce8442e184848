/*
 * Extends BrandProfileQuestion with an answer id and one multiple-choice option; it adds no logic.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandProfileQuestionOptions : BrandProfileQuestion
    {
        public BrandProfileQuestionOptions()
        {
        }
        public Guid answer_id { get; set; }
        public ActionStructureMultipleChoiceOption option { get; set; }
    }
}
