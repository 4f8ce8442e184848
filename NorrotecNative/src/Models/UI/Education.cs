/*
 * An education option with an ID, an external identifier, a priority and a UTC stamp. ToString
 * returns education_name, so anything that shows the object through ToString displays the name.
 */
using System;
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class Education : PropertyClass
    {
        public Education()
        {
        }

        public string education_id { get; set; }

        public string external_identifier { get; set; }

        public string education_name { get; set; }

        public int priority { get; set; }

        public DateTimeOffset stamp_utc { get; set; }

        public override string ToString()
        {
            return education_name;
        }
    }
}
