// Stands in for the Norrotec API server: its start (in-process for tests and the device, or from
// Program.Main), the route table under /api/ (the routes the SDK's methods build for the app's calls),
// the result envelopes the SDK parses and the request signature check.
using System.Collections.Concurrent;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.Extensions.Logging;

namespace Norrotec.StandIn.Api
{
    public static class ApiServer
    {
        static readonly ConcurrentDictionary<string, string> _lastSmsCodes = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Starts a stand-in server on url (e.g. "http://127.0.0.1:0"; the bound address is in
        /// app.Urls), seeded from the seed.json next to this assembly.
        /// </summary>
        public static async Task<WebApplication> StartAsync(string url)
        {
            var baseDirectory = Path.GetDirectoryName(typeof(ApiServer).Assembly.Location);
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                ApplicationName = typeof(ApiServer).Assembly.GetName().Name,
                ContentRootPath = baseDirectory,
                Args = new string[0],
            });
            builder.WebHost.UseUrls(url);
            builder.Logging.ClearProviders();
            builder.Logging.AddSimpleConsole(options => options.SingleLine = true);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);

            var app = builder.Build();
            var routes = new Routes(new Store(Path.Combine(baseDirectory, "seed.json")));
            routes.Map(app);

            await app.StartAsync();
            Console.WriteLine("Norrotec API stand-in listening on " + string.Join(", ", app.Urls) + " (base path /api)");
            return app;
        }

        /// <summary>The last code "sent" by SMS to this phone number (any server in this process), or null.</summary>
        public static string LastSmsCode(string phone)
        {
            return _lastSmsCodes.TryGetValue(Store.NormalizePhone(phone) ?? string.Empty, out var code) ? code : null;
        }

        internal static void SendSms(string phone, string code)
        {
            // No SMS leaves this process: the code is only kept here for LastSmsCode and written
            // to the console, so tests read it back instead of receiving a text.
            _lastSmsCodes[phone] = code;
            Console.WriteLine($"SMS to {phone}: {code}");
        }
    }

    /// <summary>One request as a handler sees it.</summary>
    sealed class Call
    {
        public HttpContext Http;
        public Member User;
        public JsonObject Body = new JsonObject();
        public IFormCollection Form;

        public string Base => $"{Http.Request.Scheme}://{Http.Request.Host}/api";

        public string Query(string name)
        {
            var value = Http.Request.Query[name].ToString();
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }

        public int QueryInt(string name, int fallback)
        {
            return int.TryParse(Query(name), out var value) ? value : fallback;
        }

        public bool QueryBool(string name)
        {
            return bool.TryParse(Query(name), out var value) && value;
        }

        public Guid? QueryGuid(string name)
        {
            return Guid.TryParse(Query(name), out var value) ? value : null;
        }

        public string Route(string name)
        {
            return Http.Request.RouteValues[name]?.ToString();
        }

        public Guid RouteGuid(string name)
        {
            if (!Guid.TryParse(Route(name), out var value))
            {
                throw new ApiError(404, "Not found.");
            }
            return value;
        }

        public string Header(string name)
        {
            var value = Http.Request.Headers[name].ToString();
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>Query lists such as mission_kinds=survey,standard: each entry a number or a name of the enum.</summary>
        public HashSet<int> QueryEnumSet(string name, IReadOnlyDictionary<string, int> enumNames)
        {
            var result = new HashSet<int>();
            foreach (var entry in (Query(name) ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                if (int.TryParse(entry, out var number))
                {
                    result.Add(number);
                }
                else if (enumNames.TryGetValue(entry, out var value))
                {
                    result.Add(value);
                }
            }
            return result;
        }
    }

    /// <summary>The SDK's envelopes: ActionResult, ItemResult&lt;T[,M[,D]]&gt;, ListResult&lt;T[,M[,D]]&gt;.</summary>
    static class Reply
    {
        public static JsonObject Done()
        {
            return new JsonObject { ["success"] = true, ["message"] = null, ["error_code"] = null, ["errors"] = null };
        }

        public static JsonObject Item(JsonNode item, JsonNode meta = null, JsonNode detail = null)
        {
            var reply = Done();
            reply["item"] = item;
            if (meta != null) reply["meta"] = meta;
            if (detail != null) reply["detail"] = detail;
            return reply;
        }

        public static JsonObject List(IEnumerable<JsonNode> items, JsonNode meta = null, JsonNode detail = null)
        {
            var reply = Done();
            reply["items"] = new JsonArray(items.ToArray());
            if (meta != null) reply["meta"] = meta;
            if (detail != null) reply["detail"] = detail;
            return reply;
        }

        public static JsonObject Fail(string message, int? errorCode)
        {
            return new JsonObject { ["success"] = false, ["message"] = message, ["error_code"] = errorCode, ["errors"] = new JsonObject() };
        }
    }

    sealed partial class Routes
    {
        static readonly JsonSerializerOptions WriteOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        readonly Store _store;

        public Routes(Store store)
        {
            _store = store;
        }

        public void Map(WebApplication app)
        {
            // ProtocolAuthorizeEndpoint
            app.MapPost("/api/protocol/authorize/login/email", Open(LoginEmail));
            app.MapPost("/api/protocol/authorize/login/facebook", Open(LoginFacebook));
            app.MapPost("/api/protocol/authorize/login/apple", Open(LoginApple));
            app.MapGet("/api/protocol/authorize/self", Signed(Self));
            app.MapPost("/api/protocol/authorize/login_token/generate", Signed(GenerateLoginToken));
            // ProtocolRegisterEndpoint
            app.MapPost("/api/protocol/register/standard", Open(Register));
            app.MapGet("/api/protocol/register/info/countries", Open(c => LookupList(c, "countries", "country_name", "priority")));
            app.MapGet("/api/protocol/register/info/states", Open(States));
            app.MapGet("/api/protocol/register/info/ethnicities", Open(c => LookupList(c, "ethnicities", "ethnicity_name", "priority")));
            app.MapPost("/api/protocol/register/verify_phone/start", Signed(VerifyPhoneStart));
            app.MapPost("/api/protocol/register/verify_phone/complete", Signed(VerifyPhoneComplete));
            app.MapPost("/api/protocol/register/verify_browser", Signed(VerifyBrowser));
            app.MapPost("/api/protocol/register/verify_face/start/{kind}", Signed(VerifyFaceStart));
            app.MapPost("/api/protocol/register/verify_face/complete", Signed(VerifyFaceComplete));
            // ProtocolEngageEndpoint
            app.MapGet("/api/protocol/engage/optin", Signed(OptIns));
            app.MapPost("/api/protocol/engage/optin/{legal_id}", Signed(OptIn));
            app.MapGet("/api/protocol/engage/app_config", Open(AppConfig));
            app.MapPost("/api/protocol/engage/push_register", Signed(PushRegister));
            // ProtocolRespondEndpoint
            app.MapGet("/api/protocol/respond/all_available", Signed(AllAvailable));
            app.MapGet("/api/protocol/respond/{brand_id}/{mission_id}/perform", Signed(Perform));
            app.MapPost("/api/protocol/respond/{brand_id}/{mission_id}/{action_id}/skip", Signed(Skip));
            app.MapPost("/api/protocol/respond/{brand_id}/{mission_id}/{action_id}/respond", Signed(c => Respond(c, false)));
            app.MapGet("/api/protocol/respond/{brand_id}/{mission_id}/{action_id}/prepare_upload", Signed(PrepareUpload));
            app.MapPut("/api/uploads/{upload_id}", PutUpload);
            app.MapGet("/api/uploads/{upload_id}", GetUpload);
            // ProtocolRedeemEndpoint
            app.MapGet("/api/protocol/redeem/rewards/search", Signed(RewardSearch));
            app.MapPost("/api/protocol/redeem/rewards/request", Signed(RewardRequest));
            // Named endpoints
            app.MapGet("/api/educations", Open(c => LookupList(c, "educations", "education_name", "priority")));
            app.MapGet("/api/employments", Open(c => LookupList(c, "employments", "employment_name", "priority")));
            app.MapGet("/api/households", Open(c => LookupList(c, "households", "household_name", "priority")));
            app.MapGet("/api/incomelevels", Open(c => LookupList(c, "income_levels", "income_level_name", "priority")));
            app.MapGet("/api/parentings", Open(c => LookupList(c, "parentings", "parenting_name", "priority")));
            app.MapGet("/api/relationships", Open(c => LookupList(c, "relationships", "relationship_name", "priority")));
            app.MapGet("/api/incentiveprograms/available", Signed(ProgramsAvailable));
            app.MapPost("/api/incentiveprograms/apply_code/{referral_token}", Signed(ApplyCode));
            app.MapGet("/api/memberreferrals/for_self", Signed(ReferralsForSelf));
            app.MapGet("/api/memberreferralpoints/{member_referral_id}/for_self", Signed(ReferralPointsForSelf));
            app.MapPost("/api/oauth/apple/exchange", Open(AppleExchange));
            app.MapGet("/api/server/update_required", Open(UpdateRequired));
            app.MapGet("/api/trackrewards/{track_reward_id}", Signed(TrackReward));
            app.MapGet("/api/tutorials/find_available", Signed(TutorialsAvailable));
            app.MapPost("/api/tutorialresponses/respond", Signed(c => Respond(c, true)));
            app.MapPut("/api/userprofiles/{user_profile_id}", Signed(UpdateProfile));
            // Segment personas (URL_SEGMENT_API + "personas/{user_id}")
            app.MapGet("/api/segment/personas/{user_id}", PersonaGet);
            app.MapPut("/api/segment/personas/{user_id}", PersonaPut);
            // Seeded media (images, pages) the replies link to
            app.MapGet("/api/media/{name}", GetMedia);
        }

        RequestDelegate Open(Func<Call, JsonNode> handler) => context => RunAsync(context, false, handler);

        RequestDelegate Signed(Func<Call, JsonNode> handler) => context => RunAsync(context, true, handler);

        /// <summary>Reads the request, checks the signature where the route needs a member, runs the handler under the store lock and writes the envelope.</summary>
        async Task RunAsync(HttpContext context, bool signed, Func<Call, JsonNode> handler)
        {
            var call = new Call { Http = context };
            JsonNode reply;
            var status = 200;
            try
            {
                await ReadBodyAsync(call);
                lock (_store.Sync)
                {
                    if (signed)
                    {
                        call.User = _store.Authenticate(call.Header("x-api-key"), call.Header("x-api-signature"));
                    }
                    reply = handler(call);
                }
            }
            catch (ApiError e)
            {
                status = e.Status;
                reply = Reply.Fail(e.Message, e.ErrorCode);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"{context.Request.Method} {context.Request.Path} failed: {e}");
                status = 500;
                reply = Reply.Fail("The server could not handle this request.", null);
            }
            context.Response.StatusCode = status;
            if (status >= 300)
            {
                // Json.NET never sees an error body through the SDK (ValidateResponse throws first): the
                // app shows EndpointException.Message, which is the reason phrase, so it carries the message.
                var message = reply.Str("message") ?? string.Empty;
                context.Features.Get<IHttpResponseFeature>().ReasonPhrase = new string(message.Select(ch => ch >= ' ' && ch < 127 ? ch : '?').ToArray());
            }
            context.Response.ContentType = "application/json; charset=utf-8";
            await context.Response.WriteAsync(reply.ToJsonString(WriteOptions).Replace("{base}", call.Base), Encoding.UTF8);
        }

        static async Task ReadBodyAsync(Call call)
        {
            var request = call.Http.Request;
            if (request.HasFormContentType)
            {
                call.Form = await request.ReadFormAsync();
                return;
            }
            using var reader = new StreamReader(request.Body, Encoding.UTF8);
            var text = await reader.ReadToEndAsync();
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            try
            {
                call.Body = JsonNode.Parse(text) as JsonObject ?? throw new ApiError(400, "The request body must be a JSON object.");
            }
            catch (JsonException)
            {
                throw new ApiError(400, "The request body is not valid JSON.");
            }
        }

        /// <summary>skip/take paging, keyword filter and order_by/descending sort, as the SDK's Find methods send them.</summary>
        static IEnumerable<JsonObject> Page(Call call, IEnumerable<JsonObject> items, string[] keywordFields, string defaultOrder)
        {
            var keyword = call.Query("keyword");
            if (keyword != null)
            {
                items = items.Where(x => keywordFields.Any(f => x.Str(f)?.Contains(keyword, StringComparison.OrdinalIgnoreCase) == true));
            }
            var orderBy = call.Query("order_by") ?? call.Query("sort") ?? defaultOrder;
            if (orderBy != null)
            {
                var descending = call.QueryBool("descending");
                // Numbers sort before text and missing values, each in its own order.
                Func<JsonObject, (int, double, string)> key = x => x[orderBy] is JsonValue v && v.GetValueKind() == JsonValueKind.Number
                    ? (0, v.GetValue<double>(), null)
                    : (1, 0, x[orderBy]?.ToString() ?? string.Empty);
                items = descending ? items.OrderByDescending(key) : items.OrderBy(key);
            }
            return items.Skip(Math.Max(0, call.QueryInt("skip", 0))).Take(Math.Max(0, call.QueryInt("take", 10))).Select(x => (JsonObject)x.DeepClone()).ToList();
        }
    }
}
