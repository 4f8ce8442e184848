namespace Norrotec.SDK.Models
{
    /// <summary>
    /// credit balances, overall, discrete and monthly
    /// </summary>
    public class CreditInfo
    {
        /// <summary>
        /// Gets or sets the allotted credits.
        /// </summary>
        public int allotted { get; set; }

        /// <summary>
        /// Gets or sets the utilized credits.
        /// </summary>
        public int utilized { get; set; }

        /// <summary>
        /// Gets or sets the available credits.
        /// </summary>
        public int available { get; set; }

        /// <summary>
        /// Gets or sets the allotted discrete credits.
        /// </summary>
        public int allotted_discrete { get; set; }

        /// <summary>
        /// Gets or sets the utilized discrete credits.
        /// </summary>
        public int utilized_discrete { get; set; }

        /// <summary>
        /// Gets or sets the available discrete credits.
        /// </summary>
        public int available_discrete { get; set; }

        /// <summary>
        /// Gets or sets the allotted monthly credits.
        /// </summary>
        public int allotted_monthly { get; set; }

        /// <summary>
        /// Gets or sets the utilized monthly credits.
        /// </summary>
        public int utilized_monthly { get; set; }

        /// <summary>
        /// Gets or sets the available monthly credits.
        /// </summary>
        public int available_monthly { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string name { get; set; }
    }
}
