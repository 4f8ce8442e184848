/*
 * Keeps precode, name and translated name in private properties that only code inside this class
 * can reach.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class CintDemandAnswerOption
    {
        private string precode { get; set; }
        private string name { get; set; }
        private string translated_name { get; set; }
    }
}
