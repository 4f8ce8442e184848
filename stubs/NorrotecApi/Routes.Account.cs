// Stands in for the Norrotec API server's account side: sign-in (email, Facebook, Apple),
// registration, phone / browser / face verification, legal opt-ins, app config, update checks,
// push tokens, login tokens and the Segment personas the app reads.
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace Norrotec.StandIn.Api
{
    sealed partial class Routes
    {
        #region Sign-in

        JsonNode LoginEmail(Call call)
        {
            var email = call.Body.Str("user");
            var password = call.Body.Str("password");
            if (string.IsNullOrWhiteSpace(email) || string.IsNullOrEmpty(password))
            {
                throw new ApiError(400, "Enter your email and password.");
            }
            var member = _store.FindByEmail(email);
            if (member == null || !Store.CheckPassword(member, password))
            {
                throw new ApiError(401, "The email or password you entered is incorrect.");
            }
            return SignedIn(call, member, null);
        }

        JsonNode LoginFacebook(Call call)
        {
            var token = call.Body.Str("access_token");
            if (string.IsNullOrEmpty(token))
            {
                throw new ApiError(400, "Facebook sign-in did not return a token.");
            }
            // Without Facebook's Graph API here, the access token itself names the Facebook account.
            var member = _store.FindBy("facebook_id", token);
            var external = new JsonObject { ["external_id"] = token, ["external_token"] = token, ["verified"] = member != null };
            if (member == null)
            {
                throw new ApiError(401, "No account is linked to this Facebook login. Sign up first.");
            }
            return SignedIn(call, member, external);
        }

        JsonNode LoginApple(Call call)
        {
            var apple = ReadApple(call.Body);
            var member = _store.FindBy("apple_id", apple.Str("apple_id"));
            if (member == null)
            {
                throw new ApiError(401, "No account is linked to this Apple ID. Sign up first.");
            }
            return SignedIn(call, member, apple);
        }

        JsonNode AppleExchange(Call call)
        {
            var apple = ReadApple(call.Body);
            apple["is_registered"] = _store.FindBy("apple_id", apple.Str("apple_id")) != null;
            return Reply.Item(apple);
        }

        /// <summary>
        /// AppleAuthData: id_token (a JWT whose payload names the Apple account in "sub", or an opaque
        /// token that is the account) and user, the JSON of the name and email Apple hands over once.
        /// </summary>
        static JsonObject ReadApple(JsonObject body)
        {
            var idToken = body.Str("id_token");
            if (string.IsNullOrEmpty(idToken))
            {
                throw new ApiError(400, "Apple sign-in did not return a token.");
            }
            var appleId = idToken;
            string email = null;
            var parts = idToken.Split('.');
            // Only the JWT payload is decoded here, with no check of its signature or expiry, and
            // an id_token that does not have three dot-separated parts is taken as the Apple
            // account itself; Apple's own id_token is always a signed JWT whose "sub" claim names
            // the account.
            if (parts.Length == 3)
            {
                try
                {
                    var payload = parts[1].Replace('-', '+').Replace('_', '/');
                    payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
                    var claims = JsonNode.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
                    appleId = claims.Str("sub") ?? idToken;
                    email = claims.Str("email");
                }
                catch (Exception)
                {
                    throw new ApiError(400, "The Apple token could not be read.");
                }
            }
            JsonNode user = null;
            try
            {
                user = string.IsNullOrEmpty(body.Str("user")) ? null : JsonNode.Parse(body.Str("user"));
            }
            catch (Exception)
            {
                user = null;
            }
            return new JsonObject
            {
                ["apple_id"] = appleId,
                ["email"] = user.Str("email") ?? email,
                ["first_name"] = user?["name"].Str("firstName"),
                ["last_name"] = user?["name"].Str("lastName"),
            };
        }

        JsonNode SignedIn(Call call, Member member, JsonNode meta)
        {
            member.User["last_login_utc"] = Store.Now();
            member.User["last_login_platform"] = call.Header("x-device-platform");
            return Reply.Item(_store.UserOut(member), meta, Store.Interaction(member, 0));
        }

        JsonNode Self(Call call)
        {
            return Reply.Item(_store.UserOut(call.User));
        }

        JsonNode GenerateLoginToken(Call call)
        {
            var token = Store.NewToken(24);
            foreach (var stale in _store.LoginTokens.Where(t => t.Value.Expires < DateTime.UtcNow).Select(t => t.Key).ToList())
            {
                _store.LoginTokens.Remove(stale);
            }
            _store.LoginTokens[token] = (call.User, DateTime.UtcNow.AddMinutes(10));
            return Reply.Item(token);
        }

        #endregion

        #region Registration

        JsonNode Register(Call call)
        {
            var input = call.Body;
            var email = input.Str("email")?.Trim();
            if (string.IsNullOrEmpty(email) || !email.Contains('@') || !email.Substring(email.IndexOf('@')).Contains('.'))
            {
                throw new ApiError(400, "Enter a valid email address.");
            }
            if (_store.FindByEmail(email) != null)
            {
                throw new ApiError(409, "An account with this email already exists.");
            }
            var facebookId = input.Str("facebook_access_token");
            var apple = input["apple_sign_in"] is JsonObject appleInput ? ReadApple(appleInput) : null;
            var password = input.Str("password");
            if (string.IsNullOrEmpty(password) && facebookId == null && apple == null)
            {
                throw new ApiError(400, "Choose a password.");
            }
            var state = Store.Lookup(_store.Seed, "states", "state_id", input.GuidOrNull("state_id"));
            if (input.GuidOrNull("state_id") != null && state == null)
            {
                throw new ApiError(400, "Choose a state from the list.");
            }
            var country = Store.Lookup(_store.Seed, "countries", "country_id", state?.GuidOrNull("country_id"));

            var member = new Member { Id = Guid.NewGuid(), ApiKey = Store.NewToken(16), ApiSecret = Store.NewToken(32) };
            if (!string.IsNullOrEmpty(password))
            {
                Store.SetPassword(member, password);
            }
            var profileId = Guid.NewGuid();
            var user = (JsonObject)_store.Seed["new_user"].DeepClone();
            user["user_id"] = member.Id.ToString();
            user["user_profile_id"] = profileId.ToString();
            user["email"] = email;
            user["first_name"] = input.Str("first_name");
            user["last_name"] = input.Str("last_name");
            user["handle"] = input.Str("handle");
            user["display_name"] = DisplayName(input.Str("first_name"), input.Str("last_name"), email);
            user["facebook_id"] = facebookId;
            user["apple_id"] = apple?.Str("apple_id");
            user["api_key"] = member.ApiKey;
            user["api_secret"] = member.ApiSecret;
            user["country_code"] = country?.Str("code");
            user["tutorial_status"] = input.Int("tutorial_status");
            user["created_utc"] = Store.Now();
            user["profile"] = new JsonObject
            {
                ["user_profile_id"] = profileId.ToString(),
                ["user_id"] = member.Id.ToString(),
                ["state_id"] = state?.Str("state_id"),
                ["zip_code"] = input.Str("zip_code"),
                ["city"] = input.Str("city"),
                ["birthdate"] = input.Str("birthdate"),
                ["gender"] = input.Int("gender"),
                ["ethnicity_id"] = Store.Lookup(_store.Seed, "ethnicities", "ethnicity_id", input.GuidOrNull("ethnicity_id"))?.Str("ethnicity_id"),
            };
            member.User = user;
            RefreshProfile(member);
            member.Persona = NewPersona(member);
            RecomputePersona(member);
            _store.Members.Add(member.Id, member);
            _store.MembersByKey.Add(member.ApiKey, member);

            var before = member.Points;
            var referral = _store.LinkReferral(member, input.Str("referral_token"));
            var notice = new JsonObject
            {
                ["message_kind"] = "welcome",
                ["message"] = referral == null
                    ? $"Welcome, {user.Str("display_name")}!"
                    : $"Welcome, {user.Str("display_name")}! You joined through a friend's invitation.",
            };
            return Reply.Item(_store.UserOut(member), notice, Store.Interaction(member, member.Points - before));
        }

        static string DisplayName(string first, string last, string email)
        {
            if (string.IsNullOrWhiteSpace(first))
            {
                return email.Substring(0, email.IndexOf('@'));
            }
            return string.IsNullOrWhiteSpace(last) ? first.Trim() : $"{first.Trim()} {last.Trim()[0]}.";
        }

        JsonNode States(Call call)
        {
            var countryId = call.QueryGuid("country_id");
            var states = _store.Seed.Arr("states").OfType<JsonObject>().Where(s => countryId == null || s.Guid("country_id") == countryId);
            return Reply.List(Page(call, states, new[] { "state_long", "state_short" }, "state_long"));
        }

        JsonNode LookupList(Call call, string list, string nameField, string defaultOrder)
        {
            return Reply.List(Page(call, _store.Seed.Arr(list).OfType<JsonObject>(), new[] { nameField }, defaultOrder));
        }

        #endregion

        #region Verification

        JsonNode VerifyPhoneStart(Call call)
        {
            var phone = Store.NormalizePhone(call.Body.Str("mobile_phone"));
            var digits = phone?.TrimStart('+').Length ?? 0;
            if (digits < 8 || digits > 15)
            {
                throw new ApiError(400, "Enter a valid mobile phone number with its country code.");
            }
            var member = call.User;
            member.PendingPhone = phone;
            member.PendingCode = System.Security.Cryptography.RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");
            member.PendingCodeExpires = DateTime.UtcNow.AddMinutes(10);
            ApiServer.SendSms(phone, member.PendingCode);
            return Reply.Item(JsonValue.Create(phone), _store.UserOut(member), Store.Interaction(member, 0));
        }

        JsonNode VerifyPhoneComplete(Call call)
        {
            var member = call.User;
            var code = call.Body.Str("token")?.Trim();
            if (member.PendingCode == null)
            {
                throw new ApiError(400, "Request a verification code first.");
            }
            if (DateTime.UtcNow > member.PendingCodeExpires)
            {
                throw new ApiError(400, "This code has expired. Request a new one.");
            }
            if (code != member.PendingCode)
            {
                throw new ApiError(400, "That code is not correct.");
            }
            member.User["mobile_phone"] = member.PendingPhone;
            member.User["phone_verified_utc"] = Store.Now();
            member.PendingCode = null;
            member.PendingPhone = null;
            return Reply.Item(JsonValue.Create(true), _store.UserOut(member), Store.Interaction(member, 0));
        }

        JsonNode VerifyBrowser(Call call)
        {
            // The reCAPTCHA answer token; Google cannot be asked here, so a token given once counts.
            var token = call.Body.Str("token");
            var member = call.User;
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new ApiError(400, "Complete the reCAPTCHA check first.");
            }
            member.CaptchaToken = token;
            member.User["is_human"] = true;
            _store.MarkVerified(member, 1);
            return Reply.Item(_store.UserOut(member), JsonValue.Create("approved"), Store.Interaction(member, 0));
        }

        JsonNode VerifyFaceStart(Call call)
        {
            if (!int.TryParse(call.Route("kind"), out var kind) || kind < 0)
            {
                throw new ApiError(404, "Unknown face photo kind.");
            }
            var file = call.Form?.Files.GetFile("image");
            if (file == null || file.Length == 0)
            {
                throw new ApiError(400, "Attach the photo as the form field \"image\".");
            }
            byte[] image;
            using (var stream = new MemoryStream())
            {
                file.CopyTo(stream);
                image = stream.ToArray();
            }
            var isJpeg = image.Length > 2 && image[0] == 0xFF && image[1] == 0xD8;
            var isPng = image.Length > 8 && image[0] == 0x89 && image[1] == (byte)'P' && image[2] == (byte)'N' && image[3] == (byte)'G';
            if (!isJpeg && !isPng)
            {
                throw new ApiError(400, "The photo could not be read. Take it again.");
            }
            var member = call.User;
            var id = Guid.NewGuid();
            member.FacePhotos[id] = new FacePhoto { Kind = kind, Image = image };
            member.User["is_identity_pending"] = true;
            return Reply.Item(new JsonObject { ["vision_verification_id"] = id.ToString() }, _store.UserOut(member), Store.Interaction(member, 0));
        }

        JsonNode VerifyFaceComplete(Call call)
        {
            var member = call.User;
            var ids = call.Body.Guids("vision_verification_ids");
            if (ids.Count == 0)
            {
                throw new ApiError(400, "Take the face photos first.");
            }
            if (ids.Any(id => !member.FacePhotos.ContainsKey(id)))
            {
                throw new ApiError(400, "A face photo was not found. Take the photos again.");
            }
            _store.MarkVerified(member, 2);
            return Reply.Item(JsonValue.Create(true), _store.UserOut(member), Store.Interaction(member, 0));
        }

        #endregion

        #region Engage

        JsonNode OptIns(Call call)
        {
            var legals = _store.Seed.Arr("legals").OfType<JsonObject>()
                .Where(l => l.Bool("enabled") && l.Bool("is_opt_in") && !call.User.OptIns.Contains(l.Guid("legal_id")))
                .OrderBy(l => l.Int("priority"))
                .Select(l => l.DeepClone());
            return Reply.List(legals, _store.UserOut(call.User), Store.Interaction(call.User, 0));
        }

        JsonNode OptIn(Call call)
        {
            var legalId = call.RouteGuid("legal_id");
            var legal = Store.Lookup(_store.Seed, "legals", "legal_id", legalId);
            if (legal == null || !legal.Bool("is_opt_in"))
            {
                throw new ApiError(404, "This notice was not found.");
            }
            var added = call.User.OptIns.Add(legalId);
            return Reply.Item(JsonValue.Create(added), _store.UserOut(call.User), Store.Interaction(call.User, 0));
        }

        JsonNode AppConfig(Call call)
        {
            var config = (JsonObject)_store.Seed["app_config"].DeepClone();
            // Per-platform values (e.g. "android") override the shared ones.
            if (call.Query("platform") is string platform && _store.Seed["app_config_platforms"]?[platform.ToLowerInvariant()] is JsonObject overrides)
            {
                foreach (var pair in overrides)
                {
                    config[pair.Key] = pair.Value?.DeepClone();
                }
            }
            return Reply.Item(config);
        }

        JsonNode UpdateRequired(Call call)
        {
            var platform = call.Query("platform")?.ToLowerInvariant();
            var version = call.Query("version");
            if (platform == null || version == null)
            {
                throw new ApiError(400, "Give the platform and the version.");
            }
            var rule = _store.Seed["update_required"]?[platform];
            var required = rule != null && CompareVersions(version, rule.Str("minimum_version")) < 0;
            var recommended = rule != null && CompareVersions(version, rule.Str("latest_version")) < 0;
            return Reply.Item(new JsonObject
            {
                ["required"] = required,
                ["recommended"] = recommended,
                ["message"] = required ? rule.Str("message_required") : recommended ? rule.Str("message_recommended") : null,
                ["message_token"] = required ? "App_OutOfDate_Body" : null,
            });
        }

        /// <summary>Compares dotted versions part by part, missing parts counting as 0 ("1.2" = "1.2.0").</summary>
        static int CompareVersions(string a, string b)
        {
            int[] Parts(string v) => (v ?? "0").Split('.').Select(p => int.TryParse(new string(p.TakeWhile(char.IsDigit).ToArray()), out var n) ? n : 0).ToArray();
            var x = Parts(a);
            var y = Parts(b);
            for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                var c = (i < x.Length ? x[i] : 0).CompareTo(i < y.Length ? y[i] : 0);
                if (c != 0)
                {
                    return c;
                }
            }
            return 0;
        }

        JsonNode PushRegister(Call call)
        {
            var token = call.Body.Str("token");
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new ApiError(400, "A push token is required.");
            }
            call.User.PushToken = token;
            call.User.PushPlatform = call.Body.Str("platform") ?? call.Header("x-device-platform");
            return Reply.Done();
        }

        #endregion

        #region Segment personas

        /// <summary>
        /// The persona traits start at zero; the rewards cohort comes from the seed: the member's email
        /// in rewards_beta_by_email, else rewards_beta.
        /// </summary>
        JsonObject NewPersona(Member member)
        {
            var cohort = _store.Seed["persona"]["rewards_beta_by_email"]?[member.Email?.ToLowerInvariant() ?? ""];
            return new JsonObject
            {
                ["user_id"] = member.Id.ToString(),
                ["update_required"] = false,
                ["gift_cards_redeemed"] = 0,
                ["rewards_beta"] = cohort != null ? (int)cohort : _store.Seed["persona"].Int("rewards_beta"),
                ["rewards_beta_start_date"] = Store.Now(),
                ["streak_current_count"] = 0,
                ["streak_current_timestamp"] = null,
                ["streak_longest_count"] = 0,
                ["streak_longest_timestamp"] = null,
                ["taps_total"] = 0,
            };
        }

        Task PersonaGet(HttpContext context) => PersonaAsync(context, false);

        Task PersonaPut(HttpContext context) => PersonaAsync(context, true);

        /// <summary>
        /// GET reads the stored traits; PUT (sent on each mission completion) recomputes them from
        /// the missions the member has completed: taps, day streaks, challenge progress, gift cards.
        /// update_required tells whether the traits changed since they were last handed out.
        /// </summary>
        async Task PersonaAsync(HttpContext context, bool update)
        {
            JsonObject reply;
            lock (_store.Sync)
            {
                if (!Guid.TryParse(context.Request.RouteValues["user_id"]?.ToString(), out var userId) || !_store.Members.TryGetValue(userId, out var member))
                {
                    reply = null;
                }
                else
                {
                    if (update)
                    {
                        var before = member.Persona.ToJsonString();
                        RecomputePersona(member);
                        member.PersonaChanged |= before != member.Persona.ToJsonString();
                    }
                    member.Persona["update_required"] = member.PersonaChanged;
                    member.PersonaChanged = false;
                    reply = new JsonObject { ["Success"] = true, ["ErrorCode"] = 0, ["Data"] = member.Persona.DeepClone() };
                }
            }
            context.Response.StatusCode = reply == null ? 404 : 200;
            context.Response.ContentType = "application/json; charset=utf-8";
            await context.Response.WriteAsync((reply ?? new JsonObject { ["Success"] = false, ["ErrorCode"] = 404, ["Data"] = null }).ToJsonString());
        }

        void RecomputePersona(Member member)
        {
            var persona = member.Persona;
            var completions = member.Runs.Where(r => r.Value.CompletedUtc != null && r.Value.Answered && _store.Missions.Any(m => m.Id == r.Key && !m.IsTutorial))
                .Select(r => r.Value.CompletedUtc.Value).OrderBy(d => d).ToList();
            var taps = completions.Count;
            persona["taps_total"] = taps;
            persona["gift_cards_redeemed"] = member.Rewards.Count(r => r.Int("reward_category") == 0);

            // Day streaks: runs of consecutive UTC days with a completion; the current one must reach today or yesterday.
            var days = completions.Select(d => d.Date).Distinct().ToList();
            int longest = 0, run = 0;
            DateTime? longestEnd = null;
            for (int i = 0; i < days.Count; i++)
            {
                run = i > 0 && days[i] == days[i - 1].AddDays(1) ? run + 1 : 1;
                if (run >= longest)
                {
                    longest = run;
                    longestEnd = days[i];
                }
            }
            var current = days.Count > 0 && days[^1] >= DateTime.UtcNow.Date.AddDays(-1) ? run : 0;
            persona["streak_current_count"] = current;
            persona["streak_current_timestamp"] = current > 0 ? completions[^1].ToString("o") : null;
            persona["streak_longest_count"] = longest;
            persona["streak_longest_timestamp"] = longestEnd?.ToString("o");

            // Challenges 1-4: reach the seeded number of taps, one after the other.
            var targets = _store.Seed["persona"].Arr("challenge_taps").Select(t => (int)t).ToList();
            for (int i = 0; i < 4; i++)
            {
                var target = i < targets.Count ? targets[i] : 0;
                var previousDone = i == 0 || (i - 1 < targets.Count && taps >= targets[i - 1]);
                persona[$"challenge_{i + 1}_taps"] = target;
                persona[$"challenge_{i + 1}_progress"] = Math.Min(taps, target);
                persona[$"challenge_{i + 1}_status"] = target == 0 ? 0 : taps >= target ? 2 : previousDone ? 1 : 3;
            }
        }

        #endregion
    }
}
