namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Custom cadence model.
    /// </summary>
    public enum CustomCadence
    {
        /// <summary>Custom cadence of 1 month.</summary>
        one_month = 0,

        /// <summary>Custom cadence of 2 months.</summary>
        two_months = 1,

        /// <summary>Custom cadence of 3 months.</summary>
        three_months = 2,

        /// <summary>Custom cadence of 4 months.</summary>
        four_months = 3,

        /// <summary>Custom cadence of 5 months.</summary>
        five_months = 4,

        /// <summary>Custom cadence of 6 months.</summary>
        six_months = 5,

        /// <summary>Custom cadence of 7 months.</summary>
        seven_months = 6,

        /// <summary>Custom cadence of 8 months.</summary>
        eight_months = 7,

        /// <summary>Custom cadence of 9 months.</summary>
        nine_months = 8,

        /// <summary>Custom cadence of 10 months.</summary>
        ten_months = 9,

        /// <summary>Custom cadence of 11 months.</summary>
        eleven_months = 10,

        /// <summary>Custom cadence of 12 months.</summary>
        twelve_months = 11,
    }
}
