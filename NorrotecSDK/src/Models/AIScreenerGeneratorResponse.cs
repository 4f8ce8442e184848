/*
 * Holds one generated screener question with its id and its list of possible responses.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    public class AIScreenerGeneratorResponse
    {
        public Guid question_id { get; set; }

        public string question { get; set; }

        public List<string> responses { get; set; }

        public AIScreenerGeneratorResponse()
        {
            // The list starts empty, never null.
            responses = new List<string> { };
        }
    }
}
