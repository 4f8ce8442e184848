/*
 * Field description with a display name, length limits, an email flag and a value.
 */
using System;

namespace Norrotec.Native.Models
{
    /// <summary>
    /// The false argument makes the Obsolete mark a warning rather than an error, so existing uses
    /// still compile.
    /// </summary>
    [Obsolete("Sample", false)]
    public class SamplePersonField
    {
        public Guid ID { get; set; }

        public string DisplayName { get; set; }

        public string FieldName { get; set; }

        public int MinLength { get; set; }

        public int MaxLength { get; set; }

        public bool IsEmail { get; set; }

        public string Value { get; set; }
    }
}
