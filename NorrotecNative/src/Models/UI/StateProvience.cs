/*
 * A state or province record with its ID, a country ID, long and short names and a code. It has no
 * ToString override.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class StateProvience : PropertyClass
    {
        public StateProvience()
        {
        }

        public string state_id { get; set; }

        public string country_id { get; set; }

        public string state_long { get; set; }

        public string state_short { get; set; }

        public string code { get; set; }
    }
}
