namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models a cadence.
    /// </summary>
    public enum Cadence
    {
        /// <summary>Every month.</summary>
        monthly = 0,

        /// <summary>Every quarter.</summary>
        quarterly = 1,

        /// <summary>Twice a year.</summary>
        bi_annually = 2,

        /// <summary>Once a year.</summary>
        annually = 3,

        /// <summary>Pulse cadence.</summary>
        pulse = 4,

        /// <summary>Custom cadence.</summary>
        custom = 5,
    }
}
