// Stands in for the Norrotec API server's rewards and member side: reward search and redemption
// against the member's points, incentive programs with the member's referral code, the referrals
// made with it and their points, and the member profile with its completion state and edit lock.
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace Norrotec.StandIn.Api
{
    sealed partial class Routes
    {
        static readonly Dictionary<string, int> RewardCategories = Names("gift_card", "subscription", "charity", "external");
        static readonly Dictionary<string, int> LimitationOperators = Names("preventEqualTo", "preventGreaterThan", "preventGreaterThanOrEqualTo", "preventLessThan", "preventLessThanOrEqualTo");
        static readonly Dictionary<string, int> IncentiveProgramKinds = Names("member_invite", "member_share", "client_invite", "client_share");

        /// <summary>Profile fields that name a lookup entry: field, seed list, the entry's name field.</summary>
        static readonly (string Field, string List, string NameField)[] ProfileLookups =
        {
            ("ethnicity_id", "ethnicities", "ethnicity_name"),
            ("relationship_id", "relationships", "relationship_name"),
            ("education_id", "educations", "education_name"),
            ("parenting_id", "parentings", "parenting_name"),
            ("household_id", "households", "household_name"),
            ("income_level_id", "income_levels", "income_level_name"),
            ("employment_id", "employments", "employment_name"),
            ("state_id", "states", null),
        };

        static readonly string[] ProfileEditable =
        {
            "ethnicity_id", "ethnicity_cultural_id", "region_id", "relationship_id", "education_id", "parenting_id",
            "household_id", "income_level_id", "blog_status_id", "employment_id", "state_id", "industry_id",
            "industry_title_id", "address1", "address2", "city", "zip_code", "children_count", "is_student",
            "birthdate", "biography", "gender", "blog_url", "children_json", "children_details", "computing_devices",
            "computing_devices_json", "languages", "languages_json",
        };

        #region Rewards

        JsonNode RewardSearch(Call call)
        {
            var rewards = _store.Seed.Arr("rewards").OfType<JsonObject>().Where(r => r.Bool("enabled"));
            var categories = call.QueryEnumSet("reward_category", RewardCategories);
            if (categories.Count > 0)
            {
                rewards = rewards.Where(r => categories.Contains(r.Int("reward_category")));
            }
            foreach (var field in new[] { "track_id", "reward_group_id", "asset_id_photo" })
            {
                if (call.QueryGuid(field) is Guid id)
                {
                    rewards = rewards.Where(r => r.Guid(field) == id);
                }
            }
            if (call.Query("points") != null)
            {
                var points = call.QueryInt("points", 0);
                var operators = call.QueryEnumSet("limitation_operator", LimitationOperators);
                var op = operators.Count > 0 ? operators.First() : -1;
                rewards = rewards.Where(r =>
                {
                    var required = r.Int("points_required");
                    switch (op)
                    {
                        case 0: return required != points;
                        case 1: return required <= points;
                        case 2: return required < points;
                        case 3: return required >= points;
                        case 4: return required > points;
                        default: return required >= points;
                    }
                });
            }
            return Reply.List(Page(call, rewards, new[] { "reward_name", "disclaimer" }, "priority"));
        }

        JsonNode RewardRequest(Call call)
        {
            var member = call.User;
            var reward = Store.Lookup(_store.Seed, "rewards", "track_reward_id", call.Body.GuidOrNull("track_reward_id"));
            if (reward == null)
            {
                throw new ApiError(404, "This reward was not found.");
            }
            if (!reward.Bool("enabled"))
            {
                throw new ApiError(400, "This reward is not available right now.");
            }
            var cost = reward.Int("points_required");
            if (member.Points < cost)
            {
                throw new ApiError(400, $"You need {cost - member.Points} more points for this reward.");
            }
            member.Points -= cost;
            member.User["last_reward_utc"] = Store.Now();
            var record = new JsonObject
            {
                ["user_track_reward_id"] = Guid.NewGuid().ToString(),
                ["track_reward_id"] = reward.Str("track_reward_id"),
                ["stamp_utc"] = Store.Now(),
                ["approval_eligible_after_utc"] = null,
                ["points_requested"] = cost,
                ["points_consumed"] = cost,
                ["reward_status"] = 6,
                ["attempts"] = 0,
                ["email"] = member.Email,
                ["first_name"] = member.User.Str("first_name"),
                ["last_name"] = member.User.Str("last_name"),
                ["reward_name"] = reward.Str("reward_name"),
                ["reward_value"] = reward["reward_value"]?.DeepClone(),
                ["reward_photo"] = reward["photo"]?.DeepClone(),
                ["user_status"] = member.User.Int("status"),
                ["reward_category"] = reward.Int("reward_category"),
            };
            member.Rewards.Add(record);
            var detail = Store.Interaction(member, 0);
            detail["user_track_reward"] = record.DeepClone();
            return Reply.Item(_store.UserOut(member), JsonValue.Create($"Your {reward.Str("reward_name")} request was received."), detail);
        }

        JsonNode TrackReward(Call call)
        {
            var reward = Store.Lookup(_store.Seed, "rewards", "track_reward_id", call.RouteGuid("track_reward_id"));
            if (reward == null)
            {
                throw new ApiError(404, "This reward was not found.");
            }
            return Reply.Item(reward.DeepClone());
        }

        #endregion

        #region Incentive programs and referrals

        /// <summary>The member's own entry in a program, made on first use, with the code friends sign up with.</summary>
        JsonObject ProgramUser(Member member, JsonObject program)
        {
            var programId = program.Guid("incentive_program_id");
            if (!member.ProgramUsers.TryGetValue(programId, out var programUser))
            {
                const string alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
                string code;
                do
                {
                    code = new string(Enumerable.Range(0, 8).Select(_ => alphabet[RandomNumberGenerator.GetInt32(alphabet.Length)]).ToArray());
                }
                while (_store.Members.Values.Any(m => m.ProgramUsers.Values.Any(pu => pu.Str("code") == code)));
                programUser = new JsonObject
                {
                    ["incentive_program_user_id"] = Guid.NewGuid().ToString(),
                    ["incentive_program_id"] = programId.ToString(),
                    ["user_id"] = member.Id.ToString(),
                    ["code"] = code,
                    ["disabled"] = false,
                    ["total_invites"] = 0,
                    ["total_referrals"] = 0,
                    ["first_name"] = member.User.Str("first_name"),
                    ["last_name"] = member.User.Str("last_name"),
                    ["email"] = member.Email,
                };
                member.ProgramUsers.Add(programId, programUser);
            }
            return programUser;
        }

        JsonObject ProgramOut(Member member, JsonObject program)
        {
            var programUser = ProgramUser(member, program);
            var invites = _store.Referrals.Count(r => r.Guid("incentive_program_user_id") == programUser.Guid("incentive_program_user_id"));
            var limit = program["invite_limit_alltime_count"]?.GetValue<int>();
            var result = (JsonObject)program.DeepClone();
            result["program_user"] = programUser.DeepClone();
            result["current_invites"] = invites;
            result["invite_limit"] = limit;
            result["can_invite"] = (limit == null || invites < limit) &&
                (!program.Bool("only_verified") || member.User.Bool("is_identity_verified")) &&
                (!program.Bool("only_onboarded") || member.User.Int("onboarding_status") == 1);
            return result;
        }

        JsonNode ProgramsAvailable(Call call)
        {
            // A kind the server does not know (by number or SDK name) filters nothing.
            var kinds = call.QueryEnumSet("incentive_program_kind", IncentiveProgramKinds);
            var specific = call.QueryGuid("specific_incentive_program_id");
            var programs = _store.Seed.Arr("incentive_programs").OfType<JsonObject>()
                .Where(p => p.Bool("enabled") && p.Bool("member_visible"))
                .Where(p => kinds.Count == 0 || kinds.Contains(p.Int("incentive_program_kind")))
                .Where(p => specific == null || p.Guid("incentive_program_id") == specific)
                .Select(p => (JsonNode)ProgramOut(call.User, p))
                .ToList();
            return Reply.List(programs);
        }

        JsonNode ApplyCode(Call call)
        {
            var member = call.User;
            var code = call.Route("referral_token");
            var owner = _store.Members.Values.FirstOrDefault(m => m.ProgramUsers.Values.Any(pu => string.Equals(pu.Str("code"), code, StringComparison.OrdinalIgnoreCase)));
            if (owner == null)
            {
                throw new ApiError(404, "This code is not valid.");
            }
            if (owner == member)
            {
                throw new ApiError(400, "You can't use your own code.");
            }
            if (_store.Referrals.Any(r => r.Guid("user_id_referee") == member.Id))
            {
                throw new ApiError(409, "A referral code was already applied to your account.");
            }
            var referral = _store.LinkReferral(member, code);
            return Reply.Item(_store.ProgramOf(referral).DeepClone());
        }

        JsonNode ReferralsForSelf(Call call)
        {
            var programUserId = call.QueryGuid("incentive_program_user_id");
            var referrals = _store.Referrals.Where(r => r.Guid("user_id") == call.User.Id && (programUserId == null || r.Guid("incentive_program_user_id") == programUserId));
            return Reply.List(Page(call, referrals, new[] { "first_name", "last_name", "email" }, "utilized_utc"));
        }

        JsonNode ReferralPointsForSelf(Call call)
        {
            var referralId = call.RouteGuid("member_referral_id");
            var referral = _store.Referrals.FirstOrDefault(r => r.Guid("member_referral_id") == referralId);
            if (referral == null || (referral.Guid("user_id") != call.User.Id && referral.Guid("user_id_referee") != call.User.Id))
            {
                throw new ApiError(404, "This referral was not found.");
            }
            var points = _store.ReferralPoints.Where(p => p.Guid("member_referral_id") == referralId && p.Guid("user_id") == call.User.Id);
            return Reply.List(Page(call, points, new string[0], "status_changed_utc"));
        }

        #endregion

        #region Profile

        JsonNode UpdateProfile(Call call)
        {
            var member = call.User;
            var profile = member.Profile;
            if (profile.Guid("user_profile_id") != call.RouteGuid("user_profile_id"))
            {
                throw new ApiError(403, "You can only change your own profile.");
            }
            var input = call.Body;
            foreach (var (field, list, _) in ProfileLookups)
            {
                if (input.ContainsKey(field) && input.GuidOrNull(field) is Guid id && Store.Lookup(_store.Seed, list, field, id) == null)
                {
                    throw new ApiError(400, $"The {field.Replace("_id", string.Empty).Replace('_', ' ')} is not one of the choices.");
                }
            }
            foreach (var field in ProfileEditable.Where(input.ContainsKey))
            {
                profile[field] = input[field]?.DeepClone();
            }
            RefreshProfile(member);
            profile["stamp_utc"] = Store.Now();
            profile["locked_until_utc"] = DateTime.UtcNow.AddDays(_store.Seed.Int("profile_edit_lock_days")).ToString("o");
            member.User["children_details"] = profile["children_details"]?.DeepClone();
            return Reply.Item(profile.DeepClone(), new JsonArray());
        }

        /// <summary>Fills the profile's lookup names and its completion from the required fields in the seed.</summary>
        void RefreshProfile(Member member)
        {
            var profile = member.Profile;
            foreach (var (field, list, nameField) in ProfileLookups.Where(l => l.NameField != null))
            {
                profile[nameField] = Store.Lookup(_store.Seed, list, field, profile.GuidOrNull(field))?.Str(nameField);
            }
            var state = Store.Lookup(_store.Seed, "states", "state_id", profile.GuidOrNull("state_id"));
            var country = Store.Lookup(_store.Seed, "countries", "country_id", state?.GuidOrNull("country_id"));
            profile["state_short"] = state?.Str("state_short");
            profile["country_id"] = country?.Str("country_id");
            profile["country_code"] = country?.Str("code");
            var parenting = Store.Lookup(_store.Seed, "parentings", "parenting_id", profile.GuidOrNull("parenting_id"));
            profile["has_children"] = parenting?.Bool("has_children") ?? false;

            var required = _store.Seed.Arr("profile_required").Select(f => f.GetValue<string>()).ToList();
            var missing = required.Where(f => f == "gender" ? profile.Int(f) == 0
                : f == "birthdate" ? (profile.Date(f) ?? DateTime.MinValue).Year < 1900
                : string.IsNullOrWhiteSpace(profile[f]?.ToString())).ToList();
            profile["completion_missing"] = new JsonArray(missing.Select(f => (JsonNode)f).ToArray());
            profile["completion_percentage"] = required.Count == 0 ? 100 : Math.Round(100m * (required.Count - missing.Count) / required.Count, 1);
            profile["profile_state"] = missing.Count == 0 ? 1 : 0;
            profile["stamp_utc"] ??= Store.Now();
        }

        #endregion
    }
}
