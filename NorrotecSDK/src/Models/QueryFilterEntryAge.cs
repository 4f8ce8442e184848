/*
 * Age targeting filter: a user passes when their profile birthdate falls inside the optional
 * minimum and maximum ages, measured at the mission's reference date, or falls outside them when
 * is_exclude is set.
 */
namespace Norrotec.SDK.Models
{
    using System;
    using Norrotec.SDK.Serialization;

    public class QueryFilterEntryAge : QueryFilterEntry
    {
        #region Constructors, Destructors, and Finalizers

        public QueryFilterEntryAge()
            : base(QueryFilterKind.age)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the age_min for this QueryFilterEntryAge
        /// </summary>
        public int? age_min { get; set; }

        /// <summary>
        /// Gets or sets the age_max for this QueryFilterEntryAge
        /// </summary>
        public int? age_max { get; set; }

        /// <summary>
        /// Gets or sets the is_exclude for this QueryFilterEntryAge
        /// </summary>
        public bool is_exclude { get; set; }

        #endregion

        #region Public Methods and Operators

        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            // Without a profile the user fails, even when is_exclude is set.
            if (snapshot.user_profile == null)
            {
                return false;
            }

            // The reference date starts at now, is replaced by stamp_utc when set, then by
            // release_utc when present, so release_utc wins.
            DateTime today = DateTime.UtcNow;

            if (mission.stamp_utc != default(DateTime))
            {
                today = mission.stamp_utc;
            }

            if (mission.release_utc != null)
            {
                today = (DateTime)mission.release_utc;
            }

            bool ageMinChecksOut = true;
            bool ageMaxChecksOut = true;

            // Null or non-positive bounds are ignored and count as met.
            if (age_min != null && age_min > 0)
            {
                // With age_min 18, birthdates on or before the same calendar day 18 years earlier
                // pass.
                DateTime minimum = today.AddYears((int)-age_min);

                ageMinChecksOut = snapshot.user_profile.birthdate <= minimum;
            }

            if (age_max != null && age_max > 0)
            {
                DateTime maximum = today.AddYears((int)-age_max);
                // Subtracting age_max plus one year with a strict comparison admits anyone not yet
                // age_max + 1; with age_max 30, a user passes until the day before their 31st
                // birthday.
                maximum = maximum.AddYears(-1);

                ageMaxChecksOut = snapshot.user_profile.birthdate > maximum;
            }

            // Exclusion inverts the combined result.
            if (this.is_exclude)
            {
                if (ageMaxChecksOut && ageMinChecksOut)
                {
                    return false;
                }

                return true;
            }

            return ageMaxChecksOut && ageMinChecksOut ? true : false;
        }

        public override MissionDependency ExtractDependencies()
        {
            return null;
        }

        #endregion
    }
}
