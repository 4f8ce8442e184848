/*
 * Converts between three model layers: SDK models used by the service, app models under Models.App
 * that keep ids as strings and some data as JSON text, and UI models for display. Each conversion
 * is an extension method, and most take an optional result object that is filled in place, with a
 * new one made when none is passed. A null source always gives null. The list versions turn a null
 * list into an empty list and map null items to null entries. Going to SDK models parses id
 * strings with Guid.Parse, and going back writes them with Guid.ToString.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Models.App;
using Norrotec.SDK.Models;
using Country = Norrotec.SDK.Models.Country;
using EducationInfo = Norrotec.Native.Models.App.Education;
using Employment = Norrotec.Native.Models.App.Employment;
using Ethnicity = Norrotec.Native.Models.App.Ethnicity;
using HouseholdInfo = Norrotec.Native.Models.App.Household;
using IncomeLevelInfo = Norrotec.Native.Models.App.IncomeLevel;
using Mission = Norrotec.Native.Models.App.Mission;
using ParentingInfo = Norrotec.Native.Models.App.Parenting;
using RelationshipInfo = Norrotec.Native.Models.App.Relationship;
using State = Norrotec.SDK.Models.State;
using StateProvience = Norrotec.Native.Models.App.StateProvience;
using User = Norrotec.Native.Models.App.User;

namespace Norrotec.Native
{
    public static class SDKMapping
    {
        #region User

        /// <summary>
        /// Copies an app User into an SDK UserSlim. user_id must hold valid Guid text, because
        /// Guid.Parse throws on null or malformed input before anything is written. user_profile_id
        /// is parsed only when it is non-empty, so an empty value leaves result.user_profile_id as
        /// it was, which on a fresh object is the type's default. The status fields are plain casts
        /// from the stored ints, so an unknown number passes through as an undefined enum value
        /// rather than failing.
        /// </summary>
        public static UserSlim ToSDKModel(this User user, UserSlim result = null)
        {
            if (user == null)
                return null;

            if (result == null)
                result = new UserSlim();

            result.user_id = Guid.Parse(user.user_id);
            if (!String.IsNullOrEmpty(user.user_profile_id))
            {
                result.user_profile_id = Guid.Parse(user.user_profile_id);
            }
            result.first_name = user.first_name;
            result.last_name = user.last_name;
            result.handle = user.handle;
            result.email = user.email;
            result.api_key = user.api_key;
            result.api_secret = user.api_secret;
            // The SDK's total_points pairs with the app's current_points, and phone_number pairs
            // with mobile_phone; ToAppModel maps both back under the same pairing.
            result.total_points = user.current_points;
            result.display_name = user.display_name;
            result.mobile_phone = user.phone_number;
            result.verification_status = (VerificationStatus)user.verification_status;
            result.verification_attempts = user.verification_attempt;
            result.onboarding_status = (OnboardingStatus)user.onboarding_status;

            // A reused result keeps its existing profile object and only profile_state is
            // overwritten, so any other profile fields already on it survive. A missing profile is
            // created holding just the state.
            if (result.profile != null)
            {
                result.profile.profile_state = (ProfileState)user.profile_state;
            }
            else
            {
                result.profile = new UserProfile
                {
                    profile_state = (ProfileState)user.profile_state,
                };
            }

            // The photo is cleared first so that a reused result does not keep an old avatar when
            // the app user has none. When avatar_url is set, a single thumb is stored under the
            // key "member", the key GetThumbData checks first, so ToAppModel reads back this same
            // url, width and height.
            result.profile_photo = null;
            if (!string.IsNullOrEmpty(user.avatar_url))
            {
                result.profile_photo = new AssetData();
                result.profile_photo.thumbs = new System.Collections.Generic.Dictionary<string, AssetThumbData>();
                result.profile_photo.thumbs["member"] = new AssetThumbData
                {
                    size = new Dimension
                    {
                        height = user.avatar_height,
                        width = user.avatar_width
                    },
                    url = user.avatar_url
                };

            }

            result.tutorial_status = (TutorialStatus)user.tutorial_status;

            result.tutorial_points = user.tutorial_points;

            return result;
        }

        /// <summary>
        /// Copies an SDK UserSlim back into an app User, turning Guids into strings and enums into
        /// ints. It also copies last_reward_utc, which ToSDKModel does not write, so that value
        /// flows only from the SDK side into the app model.
        /// </summary>
        public static User ToAppModel(this UserSlim user, User result = null) 
        {
            if (user == null)
                return null;

            if (result == null)
                result = new User();

            result.user_id = user.user_id.ToString();
            // ToSDKModel parses this string back only when it is non-empty, so an empty string
            // round-trips without a parse error.
            result.user_profile_id = user.user_profile_id.ToString();
            result.first_name = user.first_name;
            result.last_name = user.last_name;
            result.handle = user.handle;
            result.email = user.email;
            result.api_key = user.api_key;
            result.api_secret = user.api_secret;
            result.current_points = user.total_points;
            result.phone_number = user.mobile_phone;
            result.display_name = user.display_name;
            result.verification_status = (int)user.verification_status;
            result.verification_attempt = user.verification_attempts;
            result.onboarding_status = (int)user.onboarding_status;
            result.last_reward_utc = user.last_reward_utc;

            // Without a profile, result.profile_state is left untouched, which for a new User
            // means the default value of its type.
            if (user.profile != null)
            {
                result.profile_state = (int)user.profile.profile_state;
            }

            // GetThumbnail prefers the "member" thumb and otherwise takes the first thumb in the
            // dictionary. A photo built by ToSDKModel therefore maps back to the same entry.
            var t = user.GetThumbnail();

            // A thumb whose size is missing gives 0 for both width and height. With no thumb at
            // all, the three avatar fields are reset so a reused result drops any earlier avatar.
            if (t != null)
            {
                result.avatar_width = t?.size?.width ?? 0;
                result.avatar_height = t?.size?.height ?? 0;
                result.avatar_url = t?.url;
            }
            else {
                result.avatar_width = 0;
                result.avatar_height = 0;
                result.avatar_url = null;
            }

            // tutorial_status is nullable, and a lifted comparison with null is false. So a null
            // status leaves result.tutorial_status unchanged, and so does any value that orders
            // below not_applicable. Only after this check is .Value read, which is why it cannot
            // throw here.
            if (user.tutorial_status >= TutorialStatus.not_applicable)
            {
                result.tutorial_status = (int)user.tutorial_status.Value;
            }
            result.tutorial_points = user.tutorial_points;

            return result;
        }

        #endregion

        #region Config

        /// <summary>
        /// Returns null both for a null config and for one whose json is null or empty. Otherwise
        /// the stored text is deserialized directly, and malformed JSON makes JsonConvert throw
        /// instead of returning null.
        /// </summary>
        public static AppConfig ToSDKModel(this Models.App.Config config)
        {

            if (config == null || String.IsNullOrEmpty(config.json))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<AppConfig>(config.json);
        }

        /// <summary>
        /// The whole AppConfig is kept as one serialized JSON string, which ToSDKModel reads back.
        /// Any json already on a reused result is replaced, not merged.
        /// </summary>
        public static Models.App.Config ToAppModel(this AppConfig config, Models.App.Config result = null)
        {
            if (config == null)
                return null;

            if (result == null)
                result = new Models.App.Config();

            result.json = JsonConvert.SerializeObject(config);

            return result;
        }

        #endregion

        #region Missions

        /// <summary>
        /// Stores a mission as a few plain fields for querying plus the full MissionSlim as JSON in
        /// json. has_started comes from the caller, not from the mission. in_use is not written
        /// here, so a reused result keeps whatever in_use value it already had.
        /// </summary>
        public static Mission ToAppModel(this MissionSlim mission, bool has_started, Mission result = null)
        {
            if (mission == null)
                return null;

            if (result == null)
                result = new Mission();

            result.has_started = has_started;
            // mission_kind is stored as its int value. mission_id is stored as the Guid's string
            // form, matching how the other app models hold ids.
            result.mission_id = mission.mission_id.ToString();
            result.mission_kind = (int)mission.mission_kind;
            result.stamp_utc = mission.stamp_utc;
            result.weight = mission.weight;

            result.json = JsonConvert.SerializeObject(mission);

            return result;
        }

        /// <summary>
        /// Builds the UI mission by deserializing mission.json, which ToAppModel fills from a
        /// MissionSlim, so fields that JSON lacks get MissionSlimEx defaults. json must hold a
        /// mission object for the assignments that follow to work.
        /// </summary>
        public static MissionSlimEx ToUIModel(this Mission mission, MissionSlimEx result = null)
        {
            if (mission == null)
                return null;

            if (result == null)
                result = new MissionSlimEx();

            result = JsonConvert.DeserializeObject<MissionSlimEx>(mission.json);
            // has_started and in_use are assigned after deserialization, so the app mission's own
            // fields win over any values the JSON text carried.
            result.has_started = mission.has_started;
            result.in_use = mission.in_use;

            return result;
        }

        /// <summary>
        /// Items are converted one by one in list order, so the output has the same length and
        /// order as the input, including null entries.
        /// </summary>
        public static List<MissionSlimEx> ToUIModels(this List<Mission> missions)
        {
            List<MissionSlimEx> result = new List<MissionSlimEx>();

            if (missions != null)
            {
                foreach (var mission in missions)
                {
                    result.Add(mission.ToUIModel());
                }
            }

            return result;
        }

        #endregion

        #region Countries

        /// <summary>
        /// country_id must be valid Guid text. The parse comes first, so a failure throws before a
        /// reused result is changed at all.
        /// </summary>
        public static Country ToSDKModel(this Models.App.Country country, Country result = null)
        {
            if (country == null)
                return null;

            if (result == null)
                result = new Country();

            result.country_id = Guid.Parse(country.country_id);
            result.country_name = country.country_name;
            result.priority = country.priority;
            result.code = country.code;

            return result;
        }

        public static Models.App.Country ToAppModel(this Country country, Models.App.Country result = null)
        {
            if (country == null)
                return null;

            if (result == null)
                result = new Models.App.Country();

            // Guid.ToString uses the default hyphenated form. App code comparing ids as strings
            // sees that form, not the casing of the original text.
            result.country_id = country.country_id.ToString();
            result.country_name = country.country_name;
            result.priority = country.priority;
            result.code = country.code;

            return result;
        }

        /// <summary>
        /// Each SDK country becomes a new app country. The result list never holds the objects
        /// passed in.
        /// </summary>
        public static List<Models.App.Country> ToAppModels(this List<Country> countries)
        {
            List<Models.App.Country> result = new List<Models.App.Country>();

            if (countries != null)
            {
                foreach (var country in countries)
                {
                    result.Add(country.ToAppModel());
                }
            }

            return result;
        }

        #endregion

        #region States

        public static State ToSDKModel(this Models.App.StateProvience state, State result = null)
        {
            if (state == null)
                return null;

            if (result == null)
                result = new State();

            // Two ids are parsed in sequence. If country_id is invalid, a reused result has
            // already received the new state_id before Guid.Parse throws.
            result.state_id = Guid.Parse(state.state_id);
            result.country_id = Guid.Parse(state.country_id);
            result.state_long = state.state_long;
            result.state_short = state.state_short;
            result.code = state.code;

            return result;
        }

        /// <summary>
        /// The reverse of ToSDKModel for states: both Guids become strings and the three name and
        /// code fields are copied as they are.
        /// </summary>
        public static StateProvience ToAppModel(this State state, StateProvience result = null)
        {
            if (state == null)
                return null;

            if (result == null)
                result = new StateProvience();

            result.state_id = state.state_id.ToString();
            result.country_id = state.country_id.ToString();
            result.state_long = state.state_long;
            result.state_short = state.state_short;
            result.code = state.code;

            return result;
        }

        public static List<Models.App.StateProvience> ToAppModels(this List<State> states)
        {
            List<Models.App.StateProvience> result = new List<Models.App.StateProvience>();

            if (states != null)
            {
                foreach (var state in states)
                {
                    result.Add(state.ToAppModel());
                }
            }

            return result;
        }

        #endregion

        #region UI Country

        /// <summary>
        /// UI countries keep the app's string id as it is, so no parsing happens on this path and
        /// any text, even text that is not a Guid, passes through.
        /// </summary>
        public static Models.UI.Country ToUIModel(this Models.App.Country country, Models.UI.Country result = null)
        {
            if (country == null)
                return null;

            if (result == null)
                result = new Models.UI.Country();

            result.code = country.code;
            result.country_name = country.country_name;
            result.country_id = country.country_id;
            result.priority = country.priority;

            return result;
        }

        /// <summary>
        /// Used to feed display lists. The order of the app list is kept, so any sorting by
        /// priority must happen before or after this call.
        /// </summary>
        public static List<Models.UI.Country> ToUIModels(this List<Models.App.Country> countries)
        {
            List<Models.UI.Country> result = new List<Models.UI.Country>();

            if (countries != null)
            {
                foreach (var state in countries)
                {
                    result.Add(state.ToUIModel());
                }
            }

            return result;
        }

        #endregion

        #region UI State

        /// <summary>
        /// As with countries, the state and country ids stay strings, so no Guid.Parse failure can
        /// occur on the way to the UI.
        /// </summary>
        public static Models.UI.StateProvience ToUIModel(this Models.App.StateProvience state, Models.UI.StateProvience result = null)
        {
            if (state == null)
                return null;

            if (result == null)
                result = new Models.UI.StateProvience();

            result.state_id = state.state_id;
            result.country_id = state.country_id;
            result.state_long = state.state_long;
            result.state_short = state.state_short;
            result.code = state.code;

            return result;
        }

        public static List<Models.UI.StateProvience> ToUIModels(this List<Models.App.StateProvience> states)
        {
            List<Models.UI.StateProvience> result = new List<Models.UI.StateProvience>();

            if (states != null)
            {
                foreach (var state in states)
                {
                    result.Add(state.ToUIModel());
                }
            }

            return result;
        }

        #endregion

        #region Custom

        /// <summary>
        /// The next five lookups (parenting, education, relationship, income level, household)
        /// always build new app objects and take no result argument. Each turns its Guid id into a
        /// string and copies external_identifier, name and priority unchanged.
        /// </summary>
        public static ParentingInfo ToAppModel(this Norrotec.SDK.Models.ParentingInfo parenting)
        {
            if (parenting == null)
                return null;

            return new ParentingInfo()
            {
                parenting_id = parenting.parenting_id.ToString(),
                external_identifier = parenting.external_identifier,
                parenting_name = parenting.parenting_name,
                priority = parenting.priority
            };
        }

        /// <summary>
        /// Same null handling as every list converter here: a null list gives an empty list, and a
        /// null item gives a null entry.
        /// </summary>
        public static List<ParentingInfo> ToAppModels(this List<Norrotec.SDK.Models.ParentingInfo> parenting)
        {
            List<ParentingInfo> result = new List<ParentingInfo>();

            if (parenting != null)
            {
                foreach (var item in parenting)
                {
                    result.Add(item.ToAppModel());
                }
            }

            return result;
        }

        public static EducationInfo ToAppModel(this Norrotec.SDK.Models.EducationInfo education)
        {
            if (education == null)
                return null;

            return new EducationInfo()
            {
                education_id = education.education_id.ToString(),
                education_name = education.education_name,
                external_identifier = education.external_identifier,
                priority = education.priority
            };
        }

        public static List<EducationInfo> ToAppModels(this List<Norrotec.SDK.Models.EducationInfo> educations)
        {
            List<EducationInfo> result = new List<EducationInfo>();

            if (educations != null)
            {
                foreach (var education in educations)
                {
                    result.Add(education.ToAppModel());
                }
            }

            return result;
        }

        public static RelationshipInfo ToAppModel(this Norrotec.SDK.Models.RelationshipInfo relationship)
        {
            if (relationship == null)
                return null;

            return new RelationshipInfo()
            {
                external_identifier = relationship.external_identifier,
                priority = relationship.priority,
                relationship_id = relationship.relationship_id.ToString(),
                relationship_name = relationship.relationship_name
            };
        }

        public static List<RelationshipInfo> ToAppModels(this List<Norrotec.SDK.Models.RelationshipInfo> relationships)
        {
            List<RelationshipInfo> result = new List<RelationshipInfo>();

            if (relationships != null)
            {
                foreach (var relationship in relationships)
                {
                    result.Add(relationship.ToAppModel());
                }
            }

            return result;
        }

        public static IncomeLevelInfo ToAppModel(this Norrotec.SDK.Models.IncomeLevelInfo incomeLevel)
        {
            if (incomeLevel == null)
                return null;

            return new IncomeLevelInfo()
            {
                external_identifier = incomeLevel.external_identifier,
                priority = incomeLevel.priority,
                income_level_id = incomeLevel.income_level_id.ToString(),
                income_level_name = incomeLevel.income_level_name
            };
        }

        public static List<IncomeLevelInfo> ToAppModels(this List<Norrotec.SDK.Models.IncomeLevelInfo> incomeLevels)
        {
            List<IncomeLevelInfo> result = new List<IncomeLevelInfo>();

            if (incomeLevels != null)
            {
                foreach (var incomeLevel in incomeLevels)
                {
                    result.Add(incomeLevel.ToAppModel());
                }
            }

            return result;
        }

        public static HouseholdInfo ToAppModel(this Norrotec.SDK.Models.HouseholdInfo household)
        {
            if (household == null)
                return null;

            return new HouseholdInfo()
            {
                external_identifier = household.external_identifier,
                priority = household.priority,
                household_id = household.household_id.ToString(),
                household_name = household.household_name
            };
        }

        public static List<Norrotec.Native.Models.App.Household> ToAppModels(this List<Norrotec.SDK.Models.HouseholdInfo> households)
        {
            List<Norrotec.Native.Models.App.Household> result = new List<Norrotec.Native.Models.App.Household>();

            if (households != null)
            {
                foreach (var household in households)
                {
                    result.Add(household.ToAppModel());
                }
            }

            return result;
        }

        /// <summary>
        /// Ethnicity and Employment differ from the five lookups above in accepting a result to
        /// fill. A reused object has all four of its fields overwritten.
        /// </summary>
        public static Norrotec.Native.Models.App.Ethnicity ToAppModel(this Norrotec.SDK.Models.Ethnicity ethnicity, Norrotec.Native.Models.App.Ethnicity result = null)
        {
            if (ethnicity == null)
                return null;

            if (result == null)
                result = new Norrotec.Native.Models.App.Ethnicity();

            result.ethnicity_id = ethnicity.ethnicity_id.ToString();
            result.ethnicity_name = ethnicity.ethnicity_name;
            result.external_identifier = ethnicity.external_identifier;
            result.priority = ethnicity.priority;

            return result;
        }

        public static List<Ethnicity> ToAppModels(this List<Norrotec.SDK.Models.Ethnicity> ethnicities)
        {
            List<Ethnicity> result = new List<Ethnicity>();

            if (ethnicities != null)
            {
                foreach (var ethnicity in ethnicities)
                {
                    result.Add(ethnicity.ToAppModel());
                }
            }

            return result;
        }

        /// <summary>
        /// Maps EmploymentInfo field for field, with the Guid employment_id written in its string
        /// form.
        /// </summary>
        public static Employment ToAppModel(this Norrotec.SDK.Models.EmploymentInfo employment, Employment result = null)
        {
            if (employment == null)
                return null;

            if (result == null)
                result = new Employment();

            result.employment_id = employment.employment_id.ToString();
            result.priority = employment.priority;
            result.external_identifier = employment.external_identifier;
            result.employment_name = employment.employment_name;
            return result;
        }

        /// <summary>
        /// Flattens the persona response's Data into PersonaUserData. A response without Data gives
        /// null, just like a null response. Streak counts, the redeemed gift-card amount, total
        /// taps and user_id are copied straight across under the app model's names.
        /// </summary>
        public static Native.Models.App.PersonaUserData ToAppModel(this Models.PersonaResponse response, Native.Models.App.PersonaUserData result = null)
        {
            if (response == null || response.Data == null)
                return null;

            if (result == null)
                result = new Native.Models.App.PersonaUserData();

            result.current_login_streak = response.Data.streak_current_count;
            result.longest_login_streak = response.Data.streak_longest_count;
            result.gift_cards_redeemed_amount = response.Data.gift_cards_redeemed;

            // Only prizes and badges turn gamified rewards on. Any other value falls to the
            // default and turns them off.
            switch (response.Data.rewards_beta)
            {
                case Models.RewardsType.not_included:
                case Models.RewardsType.control:
                    result.is_gamified_rewards_enabled = false;
                    break;
                case Models.RewardsType.prizes:
                case Models.RewardsType.badges:
                    result.is_gamified_rewards_enabled = true;
                    break;
                default:
                    result.is_gamified_rewards_enabled = false;
                    break;
            }

            result.total_taps = response.Data.taps_total;
            result.user_id = response.Data.user_id;

            // The raw rewards value is kept as well, so prizes can still be told apart from
            // badges even though both enable gamification.
            result.rewards_type = (int)response.Data.rewards_beta;

            return result;
        }

        #endregion

    }
}
