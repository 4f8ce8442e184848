/*
 * Holds one cache key and one expiration span for each kind of reference list, shaped for the key
 * and expiration arguments of NorrotecCache.FetchAsync. Most lists stay fresh for seven days.
 */
using System;

namespace Norrotec.Native.App.Implementation
{
    public static class NorrotecCacheAssumptions
    {
        public static string EthnicityKey = "ethnicity";
        public static string RelationshipKey = "relationship";
        public static string HouseholdKey = "household";
        public static string IncomeLevelKey = "income_level";
        public static string EducationKey = "education";
        public static string EmploymentKey = "employment";
        public static string ParentingKey = "parenting";
        public static string StateProvienceKey = "state_provience";
        public static string CountryKey = "country";
        public static string CountryCodeKey = "country_code";
        public static string PersonaKey = "persona";

        public static TimeSpan EthnicityExpiration = TimeSpan.FromDays(7);
        public static TimeSpan RelationshipExpiration = TimeSpan.FromDays(7);
        public static TimeSpan HouseholdExpiration = TimeSpan.FromDays(7);
        public static TimeSpan IncomeLevelExpiration = TimeSpan.FromDays(7);
        public static TimeSpan EducationExpiration = TimeSpan.FromDays(7);
        public static TimeSpan EmploymentExpiration = TimeSpan.FromDays(7);
        public static TimeSpan ParentingExpiration = TimeSpan.FromDays(7);
        public static TimeSpan StateProvienceExpiration = TimeSpan.FromDays(7);
        public static TimeSpan CountryExpiration = TimeSpan.FromDays(7);
        /// <summary>
        /// Country codes stay fresh for 10 days, against 7 for the other lists.
        /// </summary>
        public static TimeSpan CountryCodeExpiration = TimeSpan.FromDays(10);
        /// <summary>
        /// Persona entries go stale after 20 seconds, so within minutes almost every FetchAsync
        /// call for them finds stale data.
        /// </summary>
        public static TimeSpan PersonaExpiration = TimeSpan.FromSeconds(20);
    }
}
