/*
 * Holds two integer arrays of ordered options, which stay null until they are set.
 */
using RestSharp.Deserializers;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class ActionOrderedOptions
    {
        public int[] options { get; set; }
        public int[] options_secondary { get; set; }

        public ActionOrderedOptions()
        {
        }
    }
}
