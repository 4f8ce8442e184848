// Stands in for the Norrotec API server's storage: everything it knows lives here, in memory,
// seeded from seed.json (missions, tutorials, rewards, lookup lists, legal texts, incentive
// programs, app config) and grown by the requests (members, answers, points, uploads, referrals).
// Bodies are kept as JSON in the shapes of the SDK's models (Norrotec.SDK.Models), snake_case names
// as the model classes write them; enum fields hold the numbers of the SDK's enums.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Norrotec.StandIn.Api
{
    /// <summary>A refusal: the HTTP status, the message (also the reason phrase) and the error code.</summary>
    sealed class ApiError : Exception
    {
        public ApiError(int status, string message, int? errorCode = null) : base(message)
        {
            Status = status;
            ErrorCode = errorCode;
        }

        public int Status { get; }
        public int? ErrorCode { get; }
    }

    /// <summary>A member: the UserSlim the API shows, and what only the server keeps.</summary>
    sealed class Member
    {
        public Guid Id;
        public JsonObject User;
        public string ApiKey;
        public string ApiSecret;
        public byte[] PasswordSalt;
        public byte[] PasswordHash;
        public string PushToken;
        public string PushPlatform;
        public string PendingPhone;
        public string PendingCode;
        public DateTime PendingCodeExpires;
        public string CaptchaToken;
        public readonly Dictionary<Guid, JsonObject> Responses = new Dictionary<Guid, JsonObject>();
        public readonly HashSet<Guid> Skipped = new HashSet<Guid>();
        public readonly Dictionary<Guid, MissionRun> Runs = new Dictionary<Guid, MissionRun>();
        public readonly Dictionary<Guid, FacePhoto> FacePhotos = new Dictionary<Guid, FacePhoto>();
        public readonly HashSet<Guid> OptIns = new HashSet<Guid>();
        public readonly List<JsonObject> Rewards = new List<JsonObject>();
        public readonly Dictionary<Guid, JsonObject> ProgramUsers = new Dictionary<Guid, JsonObject>();
        public JsonObject Persona;
        public bool PersonaChanged;

        public JsonObject Profile => (JsonObject)User["profile"];
        public int Points { get => User.Int("total_points"); set => User["total_points"] = value; }
        public string Email => User.Str("email");
    }

    /// <summary>One member's pass through one mission.</summary>
    sealed class MissionRun
    {
        public Guid MissionResponseId = Guid.NewGuid();
        public DateTime StartedUtc = DateTime.UtcNow;
        public DateTime? CompletedUtc;
        public bool Answered;
    }

    sealed class FacePhoto
    {
        public int Kind;
        public byte[] Image;
    }

    /// <summary>A file announced by prepare_upload; Data is set by the PUT to its signed URL.</summary>
    sealed class Upload
    {
        public Guid Id;
        public Member Owner;
        public Guid ActionId;
        public string Name;
        public string MimeType;
        public long Expires;
        public byte[] Data;
    }

    /// <summary>A seeded mission (or tutorial) with its actions in the order they are answered.</summary>
    sealed class MissionDef
    {
        public Guid Id;
        public JsonObject Source;
        public bool IsTutorial;
        public readonly List<ActionDef> Actions = new List<ActionDef>();
    }

    sealed class ActionDef
    {
        public Guid Id;
        public JsonObject Action;
        public MissionDef Mission;
        public Guid PhaseId;
        public Guid StepId;
    }

    sealed partial class Store
    {
        public readonly object Sync = new object();
        public readonly JsonObject Seed;
        public readonly List<MissionDef> Missions = new List<MissionDef>();
        public readonly Dictionary<Guid, ActionDef> Actions = new Dictionary<Guid, ActionDef>();
        public readonly Dictionary<Guid, Member> Members = new Dictionary<Guid, Member>();
        public readonly Dictionary<string, Member> MembersByKey = new Dictionary<string, Member>();
        public readonly List<JsonObject> Referrals = new List<JsonObject>();
        public readonly List<JsonObject> ReferralPoints = new List<JsonObject>();
        public readonly Dictionary<Guid, Upload> Uploads = new Dictionary<Guid, Upload>();
        public readonly Dictionary<string, (Member Member, DateTime Expires)> LoginTokens = new Dictionary<string, (Member, DateTime)>();
        public readonly byte[] UploadKey = RandomNumberGenerator.GetBytes(32);
        public readonly string MediaDirectory;

        public Store(string seedPath)
        {
            Seed = (JsonObject)JsonNode.Parse(File.ReadAllText(seedPath));
            MediaDirectory = Path.Combine(Path.GetDirectoryName(seedPath), "media");
            IndexMissions(Seed.Arr("missions"), false);
            IndexMissions(Seed.Arr("tutorials"), true);
        }

        /// <summary>Gives every seeded action the ids of its mission, phase and step, as ActionSlim carries them.</summary>
        void IndexMissions(JsonArray missions, bool isTutorial)
        {
            foreach (JsonObject mission in missions)
            {
                var def = new MissionDef { Id = mission.Guid("mission_id"), Source = mission, IsTutorial = isTutorial };
                foreach (JsonObject phase in mission.Arr("phases"))
                {
                    foreach (JsonObject step in phase.Arr("steps"))
                    {
                        foreach (JsonObject action in step.Arr("actions"))
                        {
                            action["mission_id"] = def.Id.ToString();
                            action["brand_id"] = mission.Str("brand_id");
                            action["phase_id"] = phase.Str("phase_id");
                            action["step_id"] = step.Str("step_id");
                            action["step_priority"] = step.Int("priority");
                            action["step_kind"] = step.Int("step_kind");
                            var actionDef = new ActionDef { Id = action.Guid("action_id"), Action = action, Mission = def, PhaseId = phase.Guid("phase_id"), StepId = step.Guid("step_id") };
                            def.Actions.Add(actionDef);
                            Actions.Add(actionDef.Id, actionDef);
                        }
                    }
                }
                Missions.Add(def);
            }
        }

        #region Members

        /// <summary>Checks x-api-key / x-api-signature by the HashedTimeSignatureGenerator rule.</summary>
        public Member Authenticate(string apiKey, string signature)
        {
            if (string.IsNullOrEmpty(apiKey) || string.IsNullOrEmpty(signature))
            {
                throw new ApiError(401, "Sign in to continue.");
            }
            if (!MembersByKey.TryGetValue(apiKey, out var member))
            {
                throw new ApiError(401, "Your session is no longer valid. Sign in again.");
            }
            var parts = signature.Split(':');
            if (parts.Length != 2 || !long.TryParse(parts[0], out var stamp))
            {
                throw new ApiError(401, "The request signature is not valid.");
            }
            if (Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - stamp) > 300)
            {
                throw new ApiError(401, "The request signature has expired.");
            }
            var expected = Hex(HMACSHA256.HashData(Encoding.UTF8.GetBytes(member.ApiSecret), Encoding.UTF8.GetBytes(apiKey + ":" + parts[0])));
            if (!CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(expected), Encoding.ASCII.GetBytes(parts[1].ToLowerInvariant())))
            {
                throw new ApiError(401, "The request signature is not valid.");
            }
            return member;
        }

        public Member FindByEmail(string email)
        {
            return Members.Values.FirstOrDefault(m => string.Equals(m.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public Member FindBy(string field, string value)
        {
            return string.IsNullOrEmpty(value) ? null : Members.Values.FirstOrDefault(m => m.User.Str(field) == value);
        }

        public static void SetPassword(Member member, string password)
        {
            member.PasswordSalt = RandomNumberGenerator.GetBytes(16);
            member.PasswordHash = Rfc2898DeriveBytes.Pbkdf2(password, member.PasswordSalt, 10000, HashAlgorithmName.SHA256, 32);
        }

        public static bool CheckPassword(Member member, string password)
        {
            if (member.PasswordHash == null || string.IsNullOrEmpty(password))
            {
                return false;
            }
            var hash = Rfc2898DeriveBytes.Pbkdf2(password, member.PasswordSalt, 10000, HashAlgorithmName.SHA256, 32);
            return CryptographicOperations.FixedTimeEquals(hash, member.PasswordHash);
        }

        /// <summary>The UserSlim as the API returns it.</summary>
        public JsonObject UserOut(Member member)
        {
            member.User["total_points_redeemed"] = member.Rewards.Sum(r => r.Int("points_consumed"));
            return (JsonObject)member.User.DeepClone();
        }

        /// <summary>The UserSelf view: the member's own record without contact details, login ids or credentials.</summary>
        public JsonObject UserSelf(Member member)
        {
            var self = new JsonObject();
            foreach (var name in new[] { "user_id", "asset_id_profile_photo", "user_profile_id", "status", "kind", "purpose", "handle_verified_utc", "multi_factor_policy", "email_verified_utc", "phone_verified_utc", "verification_status", "onboarding_status", "onboarding_id", "quarantine_id", "verification_attempts", "profile_photo", "tutorial_status", "notify_preferences", "entitlements", "total_points", "tutorial_points", "is_identity_verified", "is_identity_pending", "attributions", "created_utc", "properties" })
            {
                self[name] = member.User[name]?.DeepClone();
            }
            return self;
        }

        /// <summary>InteractionResultDetail: the member's total after the call and what the call gave.</summary>
        public static JsonObject Interaction(Member member, int pointsAwarded, string code = null)
        {
            return new JsonObject
            {
                ["user_total_points"] = member.Points,
                ["points_awarded"] = pointsAwarded,
                ["points_awarded_code"] = code,
                ["user_track_reward"] = null,
            };
        }

        /// <summary>Marks the member verified and releases referral points held until verification.</summary>
        public void MarkVerified(Member member, int verificationKind)
        {
            member.User["verification_status"] = 4;
            member.User["verification_kind"] = verificationKind;
            member.User["is_identity_verified"] = true;
            member.User["is_identity_pending"] = false;
            member.User["verification_attempts"] = member.User.Int("verification_attempts") + 1;
            foreach (var referral in Referrals.Where(r => r.Guid("user_id_referee") == member.Id))
            {
                var program = ProgramOf(referral);
                if (program != null && program.Int("incentive_program_reward_mode") == 1)
                {
                    foreach (var point in ReferralPoints.Where(p => p.Guid("member_referral_id") == referral.Guid("member_referral_id") && p.Int("referral_approval_status") == 0))
                    {
                        ApprovePoints(point);
                    }
                }
            }
        }

        #endregion

        #region Referrals

        public JsonObject ProgramOf(JsonObject referral)
        {
            var programUserId = referral.Guid("incentive_program_user_id");
            var programId = Members.Values.SelectMany(m => m.ProgramUsers.Values).FirstOrDefault(pu => pu.Guid("incentive_program_user_id") == programUserId)?.Guid("incentive_program_id");
            return Seed.Arr("incentive_programs").OfType<JsonObject>().FirstOrDefault(p => p.Guid("incentive_program_id") == programId);
        }

        /// <summary>Links a new (or code-applying) member to the referrer whose program code it used.</summary>
        public JsonObject LinkReferral(Member referee, string code)
        {
            var programUser = Members.Values.SelectMany(m => m.ProgramUsers.Values).FirstOrDefault(pu => string.Equals(pu.Str("code"), code?.Trim(), StringComparison.OrdinalIgnoreCase) && !pu.Bool("disabled"));
            if (programUser == null)
            {
                return null;
            }
            var referrer = Members[programUser.Guid("user_id")];
            var program = Seed.Arr("incentive_programs").OfType<JsonObject>().First(p => p.Guid("incentive_program_id") == programUser.Guid("incentive_program_id"));
            var now = Now();
            var referral = new JsonObject
            {
                ["member_referral_id"] = Guid.NewGuid().ToString(),
                ["incentive_program_user_id"] = programUser.Str("incentive_program_user_id"),
                ["incentive_program_invitation_id"] = null,
                ["user_id_referee"] = referee.Id.ToString(),
                ["utilized_utc"] = now,
                ["first_name"] = referee.User.Str("first_name"),
                ["last_name"] = referee.User.Str("last_name"),
                ["email"] = referee.Email,
                ["user_id"] = referrer.Id.ToString(),
            };
            Referrals.Add(referral);
            programUser["total_referrals"] = programUser.Int("total_referrals") + 1;
            AddPoints(referral, program, referrer, 1, program.Int("reward_points_referrer"));
            AddPoints(referral, program, referee, 0, program.Int("reward_points_referree"));
            return referral;
        }

        void AddPoints(JsonObject referral, JsonObject program, Member owner, int purpose, int points)
        {
            var point = new JsonObject
            {
                ["member_referral_point_id"] = Guid.NewGuid().ToString(),
                ["member_referral_id"] = referral.Str("member_referral_id"),
                ["user_track_id"] = program.Str("track_id"),
                ["referral_point_purpose"] = purpose,
                ["satisfied_utc"] = null,
                ["rewarded_utc"] = null,
                ["status_changed_utc"] = Now(),
                ["should_generate_email"] = false,
                ["email_generated"] = null,
                ["referral_approval_status"] = 0,
                ["points"] = points,
                ["referral_approval_notes"] = null,
                ["consumed_points"] = 0,
                ["calc_available_points"] = 0,
                ["first_name"] = referral.Str("first_name"),
                ["last_name"] = referral.Str("last_name"),
                ["email"] = referral.Str("email"),
                ["incentive_program_id"] = program.Str("incentive_program_id"),
                ["user_id"] = owner.Id.ToString(),
            };
            ReferralPoints.Add(point);
            // instant: given when the referral is made; after_verification waits for MarkVerified;
            // the other modes wait for steps this stand-in has no route for.
            if (program.Int("incentive_program_reward_mode") == 0)
            {
                ApprovePoints(point);
            }
        }

        void ApprovePoints(JsonObject point)
        {
            var now = Now();
            point["referral_approval_status"] = 3;
            point["satisfied_utc"] = now;
            point["rewarded_utc"] = now;
            point["status_changed_utc"] = now;
            point["calc_available_points"] = point.Int("points");
            if (Members.TryGetValue(point.Guid("user_id"), out var owner))
            {
                owner.Points += point.Int("points");
            }
        }

        #endregion

        #region Helpers

        public static string Now() => DateTime.UtcNow.ToString("o");

        public static string Hex(byte[] bytes) => Convert.ToHexString(bytes).ToLowerInvariant();

        public static string NewToken(int bytes) => Hex(RandomNumberGenerator.GetBytes(bytes));

        /// <summary>Keeps a leading + and the digits, so "+1 (555) 010-2030" is "+15550102030".</summary>
        public static string NormalizePhone(string phone)
        {
            if (phone == null)
            {
                return null;
            }
            var digits = new string(phone.Where(char.IsDigit).ToArray());
            return phone.TrimStart().StartsWith("+") ? "+" + digits : digits;
        }

        public static JsonObject Lookup(JsonObject seed, string list, string idField, Guid? id)
        {
            return id == null ? null : seed.Arr(list).OfType<JsonObject>().FirstOrDefault(x => x.Guid(idField) == id.Value);
        }

        #endregion
    }

    /// <summary>Reading the JSON bodies the way Json.NET wrote them.</summary>
    static class JsonRead
    {
        public static string Str(this JsonNode node, string key)
        {
            return node?[key] is JsonValue value && value.GetValueKind() == JsonValueKind.String ? value.GetValue<string>() : null;
        }

        public static int Int(this JsonNode node, string key)
        {
            if (node?[key] is JsonValue value)
            {
                if (value.GetValueKind() == JsonValueKind.Number)
                {
                    return value.TryGetValue<int>(out var i) ? i : (int)value.GetValue<double>();
                }
                if (value.GetValueKind() == JsonValueKind.String && int.TryParse(value.GetValue<string>(), out var parsed))
                {
                    return parsed;
                }
            }
            return 0;
        }

        public static bool Bool(this JsonNode node, string key)
        {
            return node?[key] is JsonValue value && value.GetValueKind() == JsonValueKind.True;
        }

        public static Guid Guid(this JsonNode node, string key)
        {
            return System.Guid.TryParse(node.Str(key), out var g) ? g : System.Guid.Empty;
        }

        public static Guid? GuidOrNull(this JsonNode node, string key)
        {
            return System.Guid.TryParse(node.Str(key), out var g) ? g : null;
        }

        public static DateTime? Date(this JsonNode node, string key)
        {
            return DateTime.TryParse(node.Str(key), null, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var d) ? d : null;
        }

        public static JsonArray Arr(this JsonNode node, string key)
        {
            return node?[key] as JsonArray ?? new JsonArray();
        }

        public static List<Guid> Guids(this JsonNode node, string key)
        {
            return node.Arr(key).Select(x => System.Guid.TryParse(x?.GetValueKind() == JsonValueKind.String ? x.GetValue<string>() : null, out var g) ? g : System.Guid.Empty).ToList();
        }
    }
}
