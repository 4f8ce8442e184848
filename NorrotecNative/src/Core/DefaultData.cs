/*
 * Builds the built-in reference lists: one country, plus the US states from the _usStates table,
 * all tied to US_COUNTRY_ID. Both methods build a new list on every call, so a caller can change
 * its copy without affecting later results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norrotec.SDK.Models;

namespace Norrotec.Native.Core
{
    /// <summary>
    /// The reference lists stored on first run, before the server's lists arrive. Ids are fixed:
    /// the country's ends in its ISO number (840), each state's in its FIPS number, and the same
    /// ids serve both environments.
    /// </summary>
    public class DefaultData
    {
        /// <summary>
        /// Used as the country_id of every default state, which links the states to the country.
        /// </summary>
        public static readonly Guid US_COUNTRY_ID = new Guid("00000000-0000-0000-0000-000000000840");

        /// <summary>
        /// Each row is { FIPS code, postal abbreviation, name }, 51 rows including the District of
        /// Columbia. The codes skip numbers such as 03 and 07, so a row's position does not give
        /// its code.
        /// </summary>
        static readonly string[][] _usStates =
        {
            new[] { "01", "AL", "Alabama" }, new[] { "02", "AK", "Alaska" }, new[] { "04", "AZ", "Arizona" },
            new[] { "05", "AR", "Arkansas" }, new[] { "06", "CA", "California" }, new[] { "08", "CO", "Colorado" },
            new[] { "09", "CT", "Connecticut" }, new[] { "10", "DE", "Delaware" }, new[] { "11", "DC", "District of Columbia" },
            new[] { "12", "FL", "Florida" }, new[] { "13", "GA", "Georgia" }, new[] { "15", "HI", "Hawaii" },
            new[] { "16", "ID", "Idaho" }, new[] { "17", "IL", "Illinois" }, new[] { "18", "IN", "Indiana" },
            new[] { "19", "IA", "Iowa" }, new[] { "20", "KS", "Kansas" }, new[] { "21", "KY", "Kentucky" },
            new[] { "22", "LA", "Louisiana" }, new[] { "23", "ME", "Maine" }, new[] { "24", "MD", "Maryland" },
            new[] { "25", "MA", "Massachusetts" }, new[] { "26", "MI", "Michigan" }, new[] { "27", "MN", "Minnesota" },
            new[] { "28", "MS", "Mississippi" }, new[] { "29", "MO", "Missouri" }, new[] { "30", "MT", "Montana" },
            new[] { "31", "NE", "Nebraska" }, new[] { "32", "NV", "Nevada" }, new[] { "33", "NH", "New Hampshire" },
            new[] { "34", "NJ", "New Jersey" }, new[] { "35", "NM", "New Mexico" }, new[] { "36", "NY", "New York" },
            new[] { "37", "NC", "North Carolina" }, new[] { "38", "ND", "North Dakota" }, new[] { "39", "OH", "Ohio" },
            new[] { "40", "OK", "Oklahoma" }, new[] { "41", "OR", "Oregon" }, new[] { "42", "PA", "Pennsylvania" },
            new[] { "44", "RI", "Rhode Island" }, new[] { "45", "SC", "South Carolina" }, new[] { "46", "SD", "South Dakota" },
            new[] { "47", "TN", "Tennessee" }, new[] { "48", "TX", "Texas" }, new[] { "49", "UT", "Utah" },
            new[] { "50", "VT", "Vermont" }, new[] { "51", "VA", "Virginia" }, new[] { "53", "WA", "Washington" },
            new[] { "54", "WV", "West Virginia" }, new[] { "55", "WI", "Wisconsin" }, new[] { "56", "WY", "Wyoming" },
        };

        /// <summary>
        /// The list holds only the United States, with priority 1.
        /// </summary>
        public List<Country> DefaultCountries(bool isProduction)
        {
            return new List<Country>
            {
                new Country { country_id = US_COUNTRY_ID, priority = 1, code = "US", country_name = "United States" },
            };
        }

        public List<State> DefaultStates(bool isProduction)
        {
            // The two-digit code fills the Guid's last two places; Alabama's "01" gives
            // 00000000-0000-0000-0840-000000000001. A code that is not exactly two hex digits
            // makes the string malformed and the Guid constructor throws. The postal abbreviation
            // goes into both state_short and code.
            return _usStates.Select(s => new State
            {
                state_id = new Guid($"00000000-0000-0000-0840-0000000000{s[0]}"),
                country_id = US_COUNTRY_ID,
                state_short = s[1],
                state_long = s[2],
                code = s[1],
            }).ToList();
        }
    }
}
