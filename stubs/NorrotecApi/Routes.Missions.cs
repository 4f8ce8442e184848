// Stands in for the Norrotec API server's mission side: the missions and tutorials open to a
// member, performing a mission, answering (checked against the action, stored, points awarded)
// and skipping its actions, and photo uploads through a signed URL on this server.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace Norrotec.StandIn.Api
{
    sealed partial class Routes
    {
        static readonly Dictionary<string, int> MissionKinds = Names("standard", "template", "sampling", "survey", "sharing", "screening", "focusgroup", "splittesting", "external_cint", "openended_video", "maxdiff", "profiling_survey", "external_link");

        static readonly Dictionary<string, int> ActionKindVariants = new Dictionary<string, int>
        {
            ["none"] = 0, ["poll"] = 1, ["openended"] = 3, ["fillblank"] = 4, ["viewmedia"] = 5, ["photoacquisition"] = 6,
            ["suzypro"] = 7, ["focusgroup"] = 8, ["sampling"] = 10, ["sharetext"] = 11, ["sharephoto"] = 12, ["manual"] = 13,
            ["survey"] = 14, ["sharing"] = 15, ["screening"] = 16, ["bazaarvoice"] = 17, ["webvisit"] = 18, ["address"] = 19,
            ["accept"] = 20, ["sharelink"] = 21, ["gridrankscale"] = 22, ["gridcustom"] = 23, ["splittesting"] = 24,
            ["multiplechoice_standard"] = 25, ["multiplechoice_rating"] = 26, ["grid_scale"] = 27, ["grid_rank"] = 28,
            ["grid_open"] = 29, ["external_cint"] = 30, ["auto_assign"] = 31, ["openended_video"] = 32, ["maxdiff"] = 33, ["turf"] = 34,
        };

        static Dictionary<string, int> Names(params string[] names)
        {
            return names.Select((name, index) => (name, index)).ToDictionary(x => x.name, x => x.index);
        }

        #region Missions

        static List<ActionDef> Pending(Member member, MissionDef mission)
        {
            return mission.Actions.Where(a => !member.Responses.ContainsKey(a.Id) && !member.Skipped.Contains(a.Id)).ToList();
        }

        static MissionRun RunOf(Member member, MissionDef mission)
        {
            if (!member.Runs.TryGetValue(mission.Id, out var run))
            {
                run = new MissionRun();
                member.Runs.Add(mission.Id, run);
            }
            return run;
        }

        /// <summary>MissionSlim for this member: first_action is the next action still to do; with pending, the phases/steps/actions still to do.</summary>
        static JsonObject MissionOut(Member member, MissionDef def, bool withPending)
        {
            var mission = (JsonObject)def.Source.DeepClone();
            mission.Remove("phases");
            var pending = Pending(member, def);
            member.Runs.TryGetValue(def.Id, out var run);
            mission["action_count"] = def.Actions.Count;
            mission["first_action"] = pending.FirstOrDefault()?.Action.DeepClone();
            mission["completed_utc"] = run?.CompletedUtc?.ToString("o");
            if (withPending)
            {
                var pendingIds = pending.Select(p => p.Id).ToHashSet();
                var phases = new JsonArray();
                foreach (JsonObject phase in def.Source.Arr("phases"))
                {
                    var steps = new JsonArray();
                    foreach (JsonObject step in phase.Arr("steps"))
                    {
                        var actions = step.Arr("actions").OfType<JsonObject>().Where(a => pendingIds.Contains(a.Guid("action_id"))).Select(a => a.DeepClone()).ToArray();
                        if (actions.Length == 0)
                        {
                            continue;
                        }
                        var stepOut = (JsonObject)step.DeepClone();
                        stepOut.Remove("actions");
                        stepOut["first_action"] = actions[0].DeepClone();
                        stepOut["pending_actions"] = new JsonArray(actions);
                        steps.Add(stepOut);
                    }
                    if (steps.Count == 0)
                    {
                        continue;
                    }
                    var phaseOut = (JsonObject)phase.DeepClone();
                    phaseOut.Remove("steps");
                    phaseOut["pending_steps"] = steps;
                    phases.Add(phaseOut);
                }
                mission["pending_phases"] = phases;
            }
            return mission;
        }

        JsonNode AllAvailable(Call call)
        {
            var member = call.User;
            // Entries the server does not know as a kind (by number or SDK name) filter nothing.
            var kinds = call.QueryEnumSet("mission_kinds", MissionKinds);
            var variants = call.QueryEnumSet("action_kind_variants", ActionKindVariants);
            var missionId = call.QueryGuid("mission_id");
            var inProgress = new List<JsonNode>();
            var available = new List<JsonNode>();
            foreach (var def in _store.Missions.Where(m => !m.IsTutorial).OrderByDescending(m => m.Source.Int("weight")))
            {
                var pending = Pending(member, def);
                if (pending.Count == 0 ||
                    (missionId != null && def.Id != missionId) ||
                    (kinds.Count > 0 && !kinds.Contains(def.Source.Int("mission_kind"))) ||
                    (variants.Count > 0 && !variants.Contains(pending[0].Action.Int("action_kind_variant"))))
                {
                    continue;
                }
                (member.Runs.ContainsKey(def.Id) ? inProgress : available).Add(MissionOut(member, def, false));
            }
            var result = new JsonObject
            {
                ["in_progress"] = Reply.List(inProgress.Take(Math.Max(0, call.QueryInt("take_in_progress", 0)))),
                ["available"] = Reply.List(available.Take(Math.Max(0, call.QueryInt("take_available", 10)))),
            };
            return Reply.Item(result, null, Store.Interaction(member, 0));
        }

        JsonNode Perform(Call call)
        {
            var missionId = call.RouteGuid("mission_id");
            var brandId = call.RouteGuid("brand_id");
            var def = _store.Missions.FirstOrDefault(m => m.Id == missionId && !m.IsTutorial);
            if (def == null || (brandId != Guid.Empty && def.Source.Guid("brand_id") != brandId))
            {
                throw new ApiError(404, "This mission was not found.");
            }
            return Reply.Item(MissionOut(call.User, def, true), null, Store.Interaction(call.User, 0));
        }

        JsonNode TutorialsAvailable(Call call)
        {
            var member = call.User;
            var tutorials = _store.Missions.Where(m => m.IsTutorial && Pending(member, m).Count > 0)
                .Skip(Math.Max(0, call.QueryInt("skip", 0)))
                .Take(Math.Max(0, call.QueryInt("take", 10)))
                .Select(m => (JsonNode)MissionOut(member, m, false));
            return Reply.List(tutorials, _store.UserSelf(member));
        }

        /// <summary>Finds an action; empty mission / brand ids (the app may not know them) match any.</summary>
        ActionDef FindAction(Guid actionId, Guid missionId, Guid brandId, bool tutorial)
        {
            if (!_store.Actions.TryGetValue(actionId, out var def) || def.Mission.IsTutorial != tutorial ||
                (missionId != Guid.Empty && def.Mission.Id != missionId) ||
                (brandId != Guid.Empty && def.Mission.Source.Guid("brand_id") != brandId))
            {
                throw new ApiError(404, "This question was not found.");
            }
            return def;
        }

        JsonNode Respond(Call call, bool tutorial)
        {
            var member = call.User;
            var input = call.Body;
            var def = tutorial
                ? FindAction(input.Guid("action_id"), input.Guid("mission_id"), input.Guid("brand_id"), true)
                : FindAction(call.RouteGuid("action_id"), call.RouteGuid("mission_id"), call.RouteGuid("brand_id"), false);
            if (member.Responses.ContainsKey(def.Id) || member.Skipped.Contains(def.Id))
            {
                throw new ApiError(409, "This question was already answered.");
            }
            var response = CheckAnswer(member, def, input);
            var run = RunOf(member, def.Mission);
            run.Answered = true;
            response["action_response_id"] = Guid.NewGuid().ToString();
            response["mission_response_id"] = run.MissionResponseId.ToString();
            response["stamp_utc"] = Store.Now();
            member.Responses[def.Id] = response;

            var pending = Pending(member, def.Mission);
            var points = def.Action.Int("points_extra");
            var code = "action_response";
            if (pending.Count == 0)
            {
                run.CompletedUtc = DateTime.UtcNow;
                points += def.Mission.Source.Int("points");
                code = "mission_complete";
            }
            if (tutorial)
            {
                member.User["tutorial_points"] = member.User.Int("tutorial_points") + points;
                member.User["tutorial_status"] = _store.Missions.Where(m => m.IsTutorial).All(m => Pending(member, m).Count == 0) ? 2 : 1;
            }
            else
            {
                member.Points += points;
            }

            var detail = Store.Interaction(member, points, code);
            detail["mission_points"] = def.Mission.Source.Int("points");
            detail["action_response_id"] = response.Str("action_response_id");
            detail["mission_response_id"] = response.Str("mission_response_id");
            detail["mission_completed_utc"] = run.CompletedUtc?.ToString("o");
            detail["monadic_variant_id"] = input.GuidOrNull("monadic_variant_id")?.ToString();
            return Reply.Item(pending.FirstOrDefault()?.Action.DeepClone(), _store.UserOut(member), detail);
        }

        JsonNode Skip(Call call)
        {
            var member = call.User;
            var def = FindAction(call.RouteGuid("action_id"), call.RouteGuid("mission_id"), call.RouteGuid("brand_id"), false);
            if (def.Action.Bool("prevent_skip") || def.Mission.Source.Bool("prevent_skip"))
            {
                throw new ApiError(400, "This question can't be skipped.");
            }
            if (member.Responses.ContainsKey(def.Id) || member.Skipped.Contains(def.Id))
            {
                throw new ApiError(409, "This question was already answered.");
            }
            member.Skipped.Add(def.Id);
            var run = RunOf(member, def.Mission);
            var pending = Pending(member, def.Mission);
            if (pending.Count == 0)
            {
                run.CompletedUtc = DateTime.UtcNow;
            }
            return Reply.Item(pending.FirstOrDefault()?.Action.DeepClone(), _store.UserOut(member), Store.Interaction(member, 0));
        }

        /// <summary>Checks an ActionResponseInput against the action's structure and returns what is stored.</summary>
        JsonObject CheckAnswer(Member member, ActionDef def, JsonObject input)
        {
            var action = def.Action;
            var variantId = input.GuidOrNull("monadic_variant_id");
            if (variantId != null && !VariantIds(def).Contains(variantId.Value))
            {
                throw new ApiError(400, "This question variant is not part of the mission.");
            }
            var stored = new JsonObject
            {
                ["action_id"] = def.Id.ToString(),
                ["mission_id"] = def.Mission.Id.ToString(),
                ["monadic_variant_id"] = variantId?.ToString(),
                ["correlation_data"] = input.Str("correlation_data"),
                ["response_value"] = input.Str("response_value"),
                ["response_display"] = input.Str("response_display"),
            };
            switch (action.Int("action_kind"))
            {
                case 1: // multiplechoice
                {
                    var choice = action["multiple_choice"];
                    var options = choice.Arr("options").OfType<JsonObject>().ToList();
                    var chosen = input.Guids("answer_ids");
                    if (chosen.Count == 0 && input.GuidOrNull("answer_id") is Guid single)
                    {
                        chosen.Add(single);
                    }
                    chosen = chosen.Distinct().ToList();
                    if (chosen.Count == 0)
                    {
                        throw new ApiError(400, "Choose an answer.");
                    }
                    var picked = chosen.Select(id => options.FirstOrDefault(o => o.Guid("answer_id") == id)).ToList();
                    if (picked.Any(p => p == null))
                    {
                        throw new ApiError(400, "An answer does not belong to this question.");
                    }
                    // 0 limits mean one choice, as the app reads them.
                    var min = Math.Max(1, choice.Int("min_choices"));
                    var max = Math.Max(1, choice.Int("max_choices"));
                    if (chosen.Count < min)
                    {
                        throw new ApiError(400, $"Choose at least {min} answers.");
                    }
                    if (chosen.Count > max)
                    {
                        throw new ApiError(400, max == 1 ? "Choose one answer." : $"Choose at most {max} answers.");
                    }
                    if (picked.Any(p => p.Bool("is_other")) && string.IsNullOrWhiteSpace(input.Str("response_value")))
                    {
                        throw new ApiError(400, "Tell us your other answer.");
                    }
                    stored["answer_ids"] = new JsonArray(chosen.Select(g => (JsonNode)g.ToString()).ToArray());
                    break;
                }
                case 2: // openended
                {
                    var open = action["open_ended"];
                    var text = input.Str("response_value")?.Trim() ?? string.Empty;
                    var min = open.Int("min_characters");
                    var max = open.Int("max_characters");
                    if (text.Length == 0)
                    {
                        throw new ApiError(400, "Write your answer.");
                    }
                    if (text.Length < min)
                    {
                        throw new ApiError(400, $"Write at least {min} characters.");
                    }
                    if (max > 0 && text.Length > max)
                    {
                        throw new ApiError(400, $"Keep your answer to {max} characters.");
                    }
                    var valid = open.Int("validation") switch
                    {
                        1 => text.Contains('@') && text.Substring(text.IndexOf('@')).Contains('.'),
                        2 => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _),
                        3 => long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _),
                        4 => Store.NormalizePhone(text).TrimStart('+').Length is >= 7 and <= 15,
                        _ => true,
                    };
                    if (!valid)
                    {
                        throw new ApiError(400, "This answer is not in the form the question asks for.");
                    }
                    stored["answer_id"] = open.Str("answer_id");
                    stored["response_value"] = text;
                    break;
                }
                case 8: // grid
                case 21: // gridrankscale
                {
                    var grid = action["grid"];
                    var rows = grid.Arr("rows").OfType<JsonObject>().Where(r => !r.Bool("is_none")).Select(r => r.Guid("answer_id")).ToHashSet();
                    var columns = grid.Arr("columns").OfType<JsonObject>().Select(c => c.Guid("answer_id")).ToHashSet();
                    var pairs = input.Arr("answer_pairs").OfType<JsonObject>().Select(p => (row: p.Guid("answer_id_row"), column: p.Guid("answer_id_column"))).ToList();
                    if (pairs.Any(p => !rows.Contains(p.row) || !columns.Contains(p.column)))
                    {
                        throw new ApiError(400, "An answer does not belong to this question.");
                    }
                    if (pairs.Select(p => p.row).Distinct().Count() != pairs.Count)
                    {
                        throw new ApiError(400, "Answer each row once.");
                    }
                    if (!rows.All(r => pairs.Any(p => p.row == r)))
                    {
                        throw new ApiError(400, "Answer every row.");
                    }
                    if (grid.Int("grid_kind") == 1 && pairs.Select(p => p.column).Distinct().Count() != pairs.Count)
                    {
                        throw new ApiError(400, "Give each item a different rank.");
                    }
                    stored["answer_pairs"] = input["answer_pairs"].DeepClone();
                    break;
                }
                case 5: // photoacquisition
                {
                    var photo = action["photo"];
                    var photos = input.Arr("photos").OfType<JsonObject>().ToList();
                    var min = Math.Max(1, photo.Int("min_photos"));
                    var max = photo.Int("max_photos");
                    if (photos.Count < min)
                    {
                        throw new ApiError(400, min == 1 ? "Add a photo." : $"Add at least {min} photos.");
                    }
                    if (max > 0 && photos.Count > max)
                    {
                        throw new ApiError(400, $"Add at most {max} photos.");
                    }
                    foreach (var item in photos)
                    {
                        if (!Guid.TryParse(item.Str("id"), out var uploadId) || !_store.Uploads.TryGetValue(uploadId, out var upload) ||
                            upload.Owner != member || upload.ActionId != def.Id || upload.Data == null)
                        {
                            throw new ApiError(400, "Upload the photo before submitting it.");
                        }
                    }
                    stored["answer_id"] = photo.Str("answer_id");
                    stored["photos"] = input["photos"].DeepClone();
                    break;
                }
                default:
                {
                    stored["answer_id"] = input.Str("answer_id");
                    stored["answer_ids"] = input["answer_ids"]?.DeepClone();
                    stored["answer_pairs"] = input["answer_pairs"]?.DeepClone();
                    break;
                }
            }
            return stored;
        }

        static HashSet<Guid> VariantIds(ActionDef def)
        {
            return def.Action["multiple_choice"].Arr("variants")
                .Concat(def.Action["open_ended"].Arr("variants"))
                .Concat(def.Mission.Source.Arr("monadic_variants"))
                .Select(v => v.Guid("monadic_variant_id"))
                .ToHashSet();
        }

        #endregion

        #region Uploads

        JsonNode PrepareUpload(Call call)
        {
            var def = FindAction(call.RouteGuid("action_id"), call.RouteGuid("mission_id"), call.RouteGuid("brand_id"), false);
            var verb = call.Query("verb") ?? "PUT";
            if (!string.Equals(verb, "PUT", StringComparison.OrdinalIgnoreCase))
            {
                throw new ApiError(400, "Uploads take PUT only.");
            }
            var name = Path.GetFileName(call.Query("name") ?? "upload.bin");
            var contentType = call.Query("content_type");
            var upload = new Upload
            {
                Id = Guid.NewGuid(),
                Owner = call.User,
                ActionId = def.Id,
                Name = name,
                MimeType = contentType == null || contentType == "auto" ? MimeTypeOf(name) : contentType,
                Expires = DateTimeOffset.UtcNow.AddMinutes(30).ToUnixTimeSeconds(),
            };
            _store.Uploads.Add(upload.Id, upload);
            var url = $"{call.Base}/uploads/{upload.Id}";
            return Reply.Item(new JsonObject
            {
                ["id"] = upload.Id.ToString(),
                ["url"] = url,
                ["signed_url"] = $"{url}?expires={upload.Expires}&signature={UploadSignature(upload)}",
                ["mime_type"] = upload.MimeType,
            });
        }

        string UploadSignature(Upload upload)
        {
            return Store.Hex(HMACSHA256.HashData(_store.UploadKey, Encoding.UTF8.GetBytes($"{upload.Id}:{upload.Expires}:PUT")));
        }

        /// <summary>The signed URL prepare_upload handed out: takes the file's bytes once, before it expires.</summary>
        async Task PutUpload(HttpContext context)
        {
            using var body = new MemoryStream();
            await context.Request.Body.CopyToAsync(body);
            int status;
            lock (_store.Sync)
            {
                var signature = context.Request.Query["signature"].ToString();
                if (!Guid.TryParse(context.Request.RouteValues["upload_id"]?.ToString(), out var id) || !_store.Uploads.TryGetValue(id, out var upload))
                {
                    status = 404;
                }
                else if (context.Request.Query["expires"].ToString() != upload.Expires.ToString() ||
                         !CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(signature), Encoding.ASCII.GetBytes(UploadSignature(upload))) ||
                         DateTimeOffset.UtcNow.ToUnixTimeSeconds() > upload.Expires ||
                         upload.Data != null)
                {
                    status = 403;
                }
                else
                {
                    upload.Data = body.ToArray();
                    status = 200;
                }
            }
            context.Response.StatusCode = status;
        }

        async Task GetUpload(HttpContext context)
        {
            Upload upload = null;
            lock (_store.Sync)
            {
                if (Guid.TryParse(context.Request.RouteValues["upload_id"]?.ToString(), out var id))
                {
                    _store.Uploads.TryGetValue(id, out upload);
                }
            }
            if (upload?.Data == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentType = upload.MimeType;
            await context.Response.Body.WriteAsync(upload.Data);
        }

        async Task GetMedia(HttpContext context)
        {
            var name = Path.GetFileName(context.Request.RouteValues["name"]?.ToString() ?? string.Empty);
            var path = Path.Combine(_store.MediaDirectory, name);
            if (name.Length == 0 || !File.Exists(path))
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentType = MimeTypeOf(name);
            var bytes = await File.ReadAllBytesAsync(path);
            if (name.EndsWith(".html"))
            {
                bytes = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(bytes).Replace("{base}", $"{context.Request.Scheme}://{context.Request.Host}/api"));
            }
            await context.Response.Body.WriteAsync(bytes);
        }

        static string MimeTypeOf(string name)
        {
            switch (Path.GetExtension(name).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".png":
                    return "image/png";
                case ".html":
                    return "text/html; charset=utf-8";
                case ".mp4":
                    return "video/mp4";
                default:
                    return "application/octet-stream";
            }
        }

        #endregion
    }
}
