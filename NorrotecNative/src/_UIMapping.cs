/*
 * Extension methods that turn app-layer models into UI-layer models, field by field, and for tiles
 * also convert back. Most conversions run inside CoreUtility.ExecuteFunction under a label such as
 * "Tile.ToUIModel" built with nameof; the two persona overloads at the end call no wrapper.
 * Single-item converters return null for null input. Where they take an optional result object,
 * they fill that object instead of allocating. List converters start from an empty list, so a null
 * input list yields an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native
{
    public static class _UIMapping
    {
        #region Tiles

        /// <summary>
        /// Tiles that convert to null are left out, so the result can be shorter than the input.
        /// For example, three entries with one null give two UI tiles.
        /// </summary>
        public static List<Models.UI.Tile> ToUIModel(this IEnumerable<Models.App.Tile> tiles)
            => CoreUtility.ExecuteFunction(nameof(Tile) + "." + nameof(ToUIModel), () =>
            {
                var result = new List<Models.UI.Tile>();
                // A null sequence is not an error; the method still returns the empty list.
                if (tiles != null)
                {
                    foreach (var tile in tiles)
                    {
                        // Calls the single-tile overload with no result object, so every UI tile
                        // here is newly created.
                        var uiTile = tile.ToUIModel();
                        // This check is what drops null tiles, because ToUIModel returns null for
                        // a null tile before reading any field.
                        if (uiTile != null)
                        {
                            result.Add(uiTile);
                        }
                    }
                }
                return result;
            });

        /// <summary>
        /// Passing result updates that instance in place and returns it; with no result a new UI
        /// tile is made.
        /// </summary>
        public static Models.UI.Tile ToUIModel(this Models.App.Tile tile, Models.UI.Tile result = null)
            => CoreUtility.ExecuteFunction(nameof(Tile) + "." + nameof(ToUIModel), () =>
            {
                if (tile == null)
                {
                    return null;
                }
                // Allocation happens only after the null check, so a null tile never creates an
                // object.
                if (result == null)
                {
                    result = new Models.UI.Tile();
                }
                result.Position = tile.position;
                // Color.FromHex parses the stored hex string, e.g. "#FF0000" becomes opaque red.
                // Together with mission_id, this is the only field converted rather than copied as
                // it is.
                result.Color = global::Xamarin.Forms.Color.FromHex(tile.color);
                result.Column = tile.column;
                result.Row = tile.row;
                result.Complete = tile.complete;
                result.Blank = tile.blank;
                result.IsVisible = tile.is_visible;
                result.CurrentTranslationX = tile.current_translation_x;
                result.CurrentTranslationY = tile.current_translation_y;
                result.CurrentDrop = tile.current_drop;
                result.CurrentOpacity = tile.current_opacity;
                result.CurrentScale = tile.current_scale;
                result.CurrentRotation = tile.current_rotation;

                // A null or empty id becomes a null Guid. Any other text must parse as a Guid, or
                // Guid.Parse throws a FormatException inside the wrapper.
                result.mission_id = !string.IsNullOrEmpty(tile.mission_id)
                    ? Guid.Parse(tile.mission_id)
                    : null;
                return result;
            });

        /// <summary>
        /// Reverses the converter above for the same set of fields. It writes into result when one
        /// is given, so an existing app tile can be updated.
        /// </summary>
        public static Models.App.Tile ToAppModel(this Models.UI.Tile tile, Models.App.Tile result = null)
            => CoreUtility.ExecuteFunction(nameof(Tile) + "." + nameof(ToAppModel), () =>
            {
                if (tile == null)
                {
                    return null;
                }
                // Same reuse rule as ToUIModel: a given result is overwritten field by field, not
                // replaced.
                if (result == null)
                {
                    result = new Models.App.Tile();
                }
                result.position = tile.Position;
                // Color.ToHex includes the alpha channel, e.g. opaque red becomes "#FFFF0000". The
                // stored string can therefore differ in form from the one first read even when the
                // colour is the same.
                result.color = tile.Color.ToHex();
                result.column = tile.Column;
                result.row = tile.Row;
                result.complete = tile.Complete;
                result.blank = tile.Blank;
                result.is_visible = tile.IsVisible;
                result.current_translation_x = tile.CurrentTranslationX;
                result.current_translation_y = tile.CurrentTranslationY;
                result.current_drop = tile.CurrentDrop;
                result.current_opacity = tile.CurrentOpacity;
                result.current_scale = tile.CurrentScale;
                result.current_rotation = tile.CurrentRotation;
                // A present Guid is written in its default 36-character hyphenated form. A missing
                // id gives null, not an empty string.
                result.mission_id = tile.mission_id.HasValue
                    ? tile.mission_id.ToString()
                    : null;
                return result;
            });

        #endregion

        #region Education

        /// <summary>
        /// For non-null input it always allocates a new UI object. Unlike the tile, ethnicity and
        /// country code converters, it takes no result object to fill.
        /// </summary>
        public static Models.UI.Education ToUIModel(this global::Norrotec.Native.Models.App.Education education)
            => CoreUtility.ExecuteFunction(nameof(Education) + "." + nameof(ToUIModel), () =>
            {
                if (education == null)
                {
                    return null;
                }
                return new Models.UI.Education
                {
                    education_id = education.education_id,
                    education_name = education.education_name,
                    external_identifier = education.external_identifier,
                    priority = education.priority,
                    stamp_utc = education.stamp_utc
                };
            });

        /// <summary>
        /// Keeps one entry per input item, including a null entry for each null item, since
        /// ToUIModel returns null for it. For example, [a, null] gives [uiA, null].
        /// </summary>
        public static List<Models.UI.Education> ToUIModels(this List<Models.App.Education> educations)
            => CoreUtility.ExecuteFunction(nameof(Education) + "." + nameof(ToUIModels), () =>
            {
                var uiEducations = new List<Models.UI.Education>();
                if (educations != null)
                {
                    foreach (var education in educations)
                    {
                        uiEducations.Add(education.ToUIModel());
                    }
                }
                return uiEducations;
            });
        #endregion

        #region Relationship

        public static Models.UI.Relationship ToUIModel(this global::Norrotec.Native.Models.App.Relationship relationship)
            => CoreUtility.ExecuteFunction(nameof(Relationship) + "." + nameof(ToUIModel), () =>
            {
                if (relationship == null)
                {
                    return null;
                }
                return new Models.UI.Relationship
                {
                    external_identifier = relationship.external_identifier,
                    priority = relationship.priority,
                    relationship_id = relationship.relationship_id,
                    relationship_name = relationship.relationship_name,
                };
            });

        /// <summary>
        /// Same null handling as the education list: null input gives an empty list, and null items
        /// stay as null entries.
        /// </summary>
        public static List<Models.UI.Relationship> ToUIModels(this List<Models.App.Relationship> relationships)
            => CoreUtility.ExecuteFunction(nameof(Relationship) + "." + nameof(ToUIModels), () =>
            {
                var uiRelationships = new List<Models.UI.Relationship>();
                if (relationships != null)
                {
                    foreach (var relationship in relationships)
                    {
                        uiRelationships.Add(relationship.ToUIModel());
                    }
                }
                return uiRelationships;
            });
        #endregion

        #region IncomeLevel

        /// <summary>
        /// Builds a new UI income level from the four fields. A null input returns null before any
        /// field is read.
        /// </summary>
        public static Models.UI.IncomeLevel ToUIModel(this global::Norrotec.Native.Models.App.IncomeLevel incomeLevel)
            => CoreUtility.ExecuteFunction(nameof(IncomeLevel) + "." + nameof(ToUIModel), () =>
            {
                if (incomeLevel == null)
                {
                    return null;
                }
                return new Models.UI.IncomeLevel
                {
                    external_identifier = incomeLevel.external_identifier,
                    priority = incomeLevel.priority,
                    income_level_id = incomeLevel.income_level_id,
                    income_level_name = incomeLevel.income_level_name,
                };
            });

        /// <summary>
        /// Output order and length match the input list.
        /// </summary>
        public static List<Models.UI.IncomeLevel> ToUIModels(this List<Models.App.IncomeLevel> incomeLevels)
            => CoreUtility.ExecuteFunction(nameof(IncomeLevel) + "." + nameof(ToUIModels), () =>
            {
                var uiIncomeLevels = new List<Models.UI.IncomeLevel>();
                if (incomeLevels != null)
                {
                    foreach (var incomeLevel in incomeLevels)
                    {
                        uiIncomeLevels.Add(incomeLevel.ToUIModel());
                    }
                }
                return uiIncomeLevels;
            });
        #endregion

        #region Employment

        /// <summary>
        /// Same pattern for employment: null in, null out, otherwise a new object with the four
        /// fields copied.
        /// </summary>
        public static Models.UI.Employment ToUIModel(this global::Norrotec.Native.Models.App.Employment employment)
            => CoreUtility.ExecuteFunction(nameof(Employment) + "." + nameof(ToUIModel), () =>
            {
                if (employment == null)
                {
                    return null;
                }
                return new Models.UI.Employment
                {
                    external_identifier = employment.external_identifier,
                    priority = employment.priority,
                    employment_id = employment.employment_id,
                    employment_name = employment.employment_name,
                };
            });

        /// <summary>
        /// As with the other lookup lists, a null list yields an empty list rather than null.
        /// </summary>
        public static List<Models.UI.Employment> ToUIModels(this List<Models.App.Employment> employments)
            => CoreUtility.ExecuteFunction(nameof(Employment) + "." + nameof(ToUIModels), () =>
            {
                var uiEmployments = new List<Models.UI.Employment>();
                if (employments != null)
                {
                    foreach (var employment in employments)
                    {
                        uiEmployments.Add(employment.ToUIModel());
                    }
                }
                return uiEmployments;
            });
        #endregion

        #region Household

        /// <summary>
        /// Household uses the same four-field copy, with no optional result object to fill.
        /// </summary>
        public static Models.UI.Household ToUIModel(this global::Norrotec.Native.Models.App.Household household)
            => CoreUtility.ExecuteFunction(nameof(Household) + "." + nameof(ToUIModel), () =>
            {
                if (household == null)
                {
                    return null;
                }
                return new Models.UI.Household
                {
                    external_identifier = household.external_identifier,
                    priority = household.priority,
                    household_id = household.household_id,
                    household_name = household.household_name
                };
            });

        /// <summary>
        /// A null element yields a null entry here, so code iterating the returned list must allow
        /// for it.
        /// </summary>
        public static List<Models.UI.Household> ToUIModels(this List<Models.App.Household> households)
            => CoreUtility.ExecuteFunction(nameof(Household) + "." + nameof(ToUIModels), () =>
            {
                var uiHouseholds = new List<Models.UI.Household>();
                if (households != null)
                {
                    foreach (var household in households)
                    {
                        uiHouseholds.Add(household.ToUIModel());
                    }
                }
                return uiHouseholds;
            });
        #endregion

        #region Parenting

        /// <summary>
        /// Parenting uses the same null check and four-field copy as the other lookup types.
        /// </summary>
        public static Models.UI.Parenting ToUIModel(this global::Norrotec.Native.Models.App.Parenting parenting)
            => CoreUtility.ExecuteFunction(nameof(Parenting) + "." + nameof(ToUIModel), () =>
            {
                if (parenting == null)
                {
                    return null;
                }
                return new Models.UI.Parenting
                {
                    parenting_id = parenting.parenting_id,
                    parenting_name = parenting.parenting_name,
                    external_identifier = parenting.external_identifier,
                    priority = parenting.priority,
                };
            });

        /// <summary>
        /// The loop variable is one parenting entry, and null entries pass through as null.
        /// </summary>
        public static List<Models.UI.Parenting> ToUIModels(this List<Models.App.Parenting> parenting)
            => CoreUtility.ExecuteFunction(nameof(Parenting) + "." + nameof(ToUIModels), () =>
            {
                var uiParentings = new List<Models.UI.Parenting>();
                if (parenting != null)
                {
                    foreach (var child in parenting)
                    {
                        uiParentings.Add(child.ToUIModel());
                    }
                }
                return uiParentings;
            });
        #endregion

        #region Ethnicities

        /// <summary>
        /// When result is given, its four fields are overwritten and the same object is returned.
        /// The list converter below never passes one.
        /// </summary>
        public static Models.UI.Ethnicity ToUIModel(this global::Norrotec.Native.Models.App.Ethnicity ethnicity, Models.UI.Ethnicity result = null)
            => CoreUtility.ExecuteFunction(nameof(Ethnicity) + "." + nameof(ToUIModel), () =>
            {
                if (ethnicity == null)
                {
                    return null;
                }
                if (result == null)
                {
                    result = new Models.UI.Ethnicity();
                }

                result.ethnicity_id = ethnicity.ethnicity_id;
                result.ethnicity_name = ethnicity.ethnicity_name;
                result.external_identifier = ethnicity.external_identifier;
                result.priority = ethnicity.priority;
                return result;
            });

        /// <summary>
        /// Calls the converter without a result, so every item is newly allocated, and null items
        /// remain null.
        /// </summary>
        public static List<Models.UI.Ethnicity> ToUIModels(this List<Models.App.Ethnicity> ethnicities)
            => CoreUtility.ExecuteFunction(nameof(Ethnicity) + "." + nameof(ToUIModels), () =>
            {
                var uiEthnicities = new List<Models.UI.Ethnicity>();
                if (ethnicities != null)
                {
                    foreach (var ethnicity in ethnicities)
                    {
                        uiEthnicities.Add(ethnicity.ToUIModel());
                    }
                }
                return uiEthnicities;
            });
        #endregion

        #region CountryCode

        /// <summary>
        /// The app model's id, country and code map to the UI's ID, Country and Code. As with
        /// ethnicity, a supplied result is filled in place.
        /// </summary>
        public static Models.UI.CountryCode ToUIModel(this global::Norrotec.Native.Models.App.CountryCode countryCode, Models.UI.CountryCode result = null)
            => CoreUtility.ExecuteFunction(nameof(CountryCode) + "." + nameof(ToUIModel), () =>
            {
                if (countryCode == null)
                {
                    return null;
                }
                if (result == null)
                {
                    result = new Models.UI.CountryCode();
                }

                result.ID = countryCode.id;
                result.Country = countryCode.country;
                result.Code = countryCode.code;

                return result;
            });

        /// <summary>
        /// Each element gets a new UI object, since no result is passed.
        /// </summary>
        public static List<Models.UI.CountryCode> ToUIModels(this List<Models.App.CountryCode> countryCodes)
            => CoreUtility.ExecuteFunction(nameof(CountryCode) + "." + nameof(ToUIModels), () =>
            {
                var uiCountryCodes = new List<Models.UI.CountryCode>();
                if (countryCodes != null)
                {
                    foreach (var countryCode in countryCodes)
                    {
                        uiCountryCodes.Add(countryCode.ToUIModel());
                    }
                }
                return uiCountryCodes;
            });
        #endregion 

        #region User Data
        /// <summary>
        /// Reads everything from personaResponse.Data, so a response without Data is treated like a
        /// null response and gives null. UserID is never set here, so a reused userData keeps
        /// whatever id it already held.
        /// </summary>
        public static Models.UI.Persona.PersonaUserData ToUIModel(this global::Norrotec.Native.Models.PersonaResponse personaResponse, Models.UI.Persona.PersonaUserData userData = null)
        {
            if (personaResponse == null || personaResponse.Data == null)
            {
                return null;
            }
            // With no object given a new one is made; otherwise the caller's object is updated and
            // the same reference returned.
            if (userData == null)
            {
                userData = new Models.UI.Persona.PersonaUserData();
            }

            userData.CurrentLoginStreak = personaResponse.Data.streak_current_count;
            userData.GiftCardsRedeemedAmount = personaResponse.Data.gift_cards_redeemed;
            userData.LongestLoginStreak = personaResponse.Data.streak_longest_count;
            userData.TotalTaps = personaResponse.Data.taps_total;
            // Copied before the switch because the switch derives the gamified flag from this
            // value.
            userData.RewardsType = personaResponse.Data.rewards_beta;

            // Gamified rewards are enabled only for badges and prizes. not_included and any
            // unrecognised value both disable them.
            switch (userData.RewardsType)
            {
                case Models.RewardsType.not_included:
                default:
                    userData.IsGamifiedRewardsEnabled = false;
                    break;
                case Models.RewardsType.badges:
                    userData.IsGamifiedRewardsEnabled = true;
                    break;
                case Models.RewardsType.prizes:
                    userData.IsGamifiedRewardsEnabled = true;
                    break;
            }

            return userData;
        }

        /// <summary>
        /// Unlike the response overload, the gamified flag is copied as stored rather than derived
        /// from the rewards type, and UserID is copied too.
        /// </summary>
        public static Models.UI.Persona.PersonaUserData ToUIModel(this global::Norrotec.Native.Models.App.PersonaUserData appUserData, Models.UI.Persona.PersonaUserData userData = null)
        {
            if (appUserData == null)
            {
                return null;
            }
            if (userData == null)
            {
                userData = new Models.UI.Persona.PersonaUserData();
            }

            userData.CurrentLoginStreak = appUserData.current_login_streak;
            userData.LongestLoginStreak = appUserData.longest_login_streak;
            userData.GiftCardsRedeemedAmount = appUserData.gift_cards_redeemed_amount;
            userData.IsGamifiedRewardsEnabled = appUserData.is_gamified_rewards_enabled;
            userData.TotalTaps = appUserData.total_taps;
            userData.UserID = appUserData.user_id;
            // A C# enum cast does no range check, so a stored number with no named RewardsType
            // member is kept as that raw value.
            userData.RewardsType = (Models.RewardsType)appUserData.rewards_type;

            return userData;
        }
        #endregion
    }
}
