/*
 * Carries one answer's precode, name and translated name as public strings.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class CintDemandAnswerDetail
    {
        public string precode { get; set; }

        public string name { get; set; }

        public string translated_name { get; set; }
    }
}
