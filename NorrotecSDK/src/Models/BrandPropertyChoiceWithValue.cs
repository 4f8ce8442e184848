using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents a brand property choice.  Includes choice and property names.
    /// </summary>
    public class BrandPropertyChoiceWithValue
    {
        /// <summary>
        /// Flat view that carries the property name and the choice name alongside the ids.
        /// </summary>
        public Guid brand_property_id { get; set; }
        public Guid brand_property_choice_id { get; set; }
        public string property_name { get; set; }
        public string choice_name { get; set; }
        public string choice_value { get; set; }
        public bool is_default { get; set; }
        public BrandPropertyChoiceWithValue()
        {
        }
    }
}
