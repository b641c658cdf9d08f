// Stand-in for the NorviMex web service, for running and testing on this machine.
// Serves, on 127.0.0.1, the routes that the NorviMex.Common library's providers call, from the in-memory Store.
// Port: first argument, else NORVIMEX_SERVICE_PORT, else 5080 (0 picks a free port); the address is printed.
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Net.Http.Headers;
using NorviMexService;
using static NorviMexService.Store;

// Requests pass first through the middleware, which looks up the caller's session by the
// X-NORVIMEX-TOKEN header and leaves the resulting User in ctx.Items, where handlers read it
// through U; on the open routes that User may be null. Every handler reads and changes the single
// Store while holding the semaphore. Some handlers change stored JSON in place, such as answer
// counts, a question's active flag and profile fields. Replies are usually deep clones built by
// Arr, PublicProfile or the Store's view methods. Login, registration and refresh replies go
// through HeaderResult, which puts the issued token in the header and the profile in the body.
const string TokenHeader = "X-NORVIMEX-TOKEN";
var port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("NORVIMEX_SERVICE_PORT") ?? "5080";
var lifetime = int.TryParse(Environment.GetEnvironmentVariable("NORVIMEX_TOKEN_LIFETIME_SECONDS"), out var seconds) ? seconds : 3600;
var store = new Store(Path.Combine(AppContext.BaseDirectory, "seed.json"), TimeSpan.FromSeconds(lifetime));
var gate = new SemaphoreSlim(1);

var builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
var app = builder.Build();

// The client's base address ends with "/" and its paths start with "/": collapse repeated slashes, then check the
// token of every route outside /public/ but login, registration and password recovery. One request at a time.
app.Use(async (ctx, next) =>
{
    var path = Regex.Replace(ctx.Request.Path.Value ?? "/", "/{2,}", "/");
    ctx.Request.Path = path;
    await gate.WaitAsync();
    try
    {
        var user = store.UserForToken(ctx.Request.Headers[TokenHeader].FirstOrDefault());
        var open = path.StartsWith("/public/") || path is "/api/login" or "/api/v2/resetpw"
            || (path == "/api/v2/user" && HttpMethods.IsPost(ctx.Request.Method));
        if (user == null && !open)
        {
            ctx.Response.StatusCode = StatusCodes.Status401Unauthorized;
            return;
        }
        ctx.Items["user"] = user;
        await next();
    }
    finally
    {
        gate.Release();
    }
});
app.UseRouting();

static User U(HttpContext ctx) => (User)ctx.Items["user"];
static async Task<JsonObject> Body(HttpRequest request)
{
    try { return JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync()) as JsonObject; }
    catch (System.Text.Json.JsonException) { return null; }
}
IEnumerable<JsonObject> Of(List<JsonObject> items, long eventId, string key = "eventId") => items.Where(i => Id(i, key) == eventId);
JsonArray Arr(IEnumerable<JsonNode> items) => new(items.Select(i => i.DeepClone()).ToArray());

// A. Account
app.MapPost("/api/login", async (HttpRequest req) =>
{
    var body = await Body(req);
    if (body == null) return Results.BadRequest();
    var user = store.FindUser((string)body["username"] ?? "");
    if (user == null) return Results.NotFound();
    if (user.Password != (string)body["password"]) return Results.Unauthorized();
    var (token, profile) = store.Issue(user);
    return new HeaderResult(token, profile);
});
app.MapPost("/api/v2/user", async (HttpRequest req) =>
{
    var body = await Body(req);
    var email = (string)body?["email"];
    if (string.IsNullOrWhiteSpace(email) || string.IsNullOrEmpty((string)body["password"])) return Results.BadRequest();
    if (store.FindUser(email) != null) return Results.Conflict();
    var user = new User
    {
        Password = (string)body["password"],
        Profile = new JsonObject
        {
            ["id"] = store.Users.Max(u => Id(u.Profile)) + 1, ["username"] = email, ["fullName"] = (string)body["fullname"], ["email"] = email,
            ["gender"] = body["gender"]?.DeepClone() ?? 0, ["ageRange"] = 0, ["roles"] = new JsonArray("ATTENDEE"),
        },
    };
    store.Users.Add(user);
    var (token, profile) = store.Issue(user);
    return new HeaderResult(token, profile);
});
app.MapGet("/api/user", (HttpContext ctx) => store.PublicProfile(U(ctx)));
app.MapPut("/api/v2/user/profile", async (HttpContext ctx) =>
{
    var body = await Body(ctx.Request);
    if (body == null) return Results.BadRequest();
    var user = U(ctx);
    var email = (string)body["email"];
    if (!string.IsNullOrWhiteSpace(email) && store.FindUser(email) is User other && other != user) return Results.Conflict();
    foreach (var key in new[] { "fullName", "email", "phoneNumber", "gender", "ageRange", "countryName", "company", "sectorcompany", "documentNumber", "photoUrl", "associatedNote" })
    {
        if (body.ContainsKey(key) && (key != "email" || !string.IsNullOrWhiteSpace(email))) user.Profile[key] = body[key]?.DeepClone();
    }
    return Results.Json(store.PublicProfile(user));
});
app.MapPost("/api/logout", (HttpContext ctx) =>
{
    var refresh = store.Sessions[ctx.Request.Headers[TokenHeader].First()].RefreshToken;
    foreach (var token in store.Sessions.Where(s => s.Value.RefreshToken == refresh).Select(s => s.Key).ToList()) store.Sessions.Remove(token);
    return Results.Ok();
});
app.MapPost("/api/v2/resetpw", async (HttpRequest req) =>
{
    var user = store.FindUser((string)(await Body(req))?["email"] ?? "");
    if (user == null) return Results.NotFound();
    Console.WriteLine($"Password recovery requested for {user.Profile["email"]}");
    return Results.Ok();
});
app.MapPost("/public/api/mobile/refreshtoken", async (HttpRequest req) =>
{
    var body = await Body(req);
    if (body == null || !store.Sessions.TryGetValue((string)body["authTokenExpired"] ?? "", out var session)
        || session.RefreshToken != (string)body["authTokenRefresh"]) return Results.Unauthorized();
    var (token, profile) = store.Issue(session.User, session.RefreshToken);
    return new HeaderResult(token, profile);
});

// B. Push registration
app.MapPost("/api/notification/registerdevice", (HttpContext ctx, string pushtoken, string language, string hwid, int timezone, int devicetype) =>
{
    if (string.IsNullOrEmpty(pushtoken) || string.IsNullOrEmpty(hwid) || devicetype is not (1 or 3)) return Results.BadRequest();
    U(ctx).Devices[hwid] = new JsonObject { ["pushtoken"] = pushtoken, ["language"] = language, ["timezone"] = timezone, ["devicetype"] = devicetype };
    return Results.Ok();
});

// C. Events
IResult EventOr404(long id, Func<JsonObject, object> view) => store.Event(id) is JsonObject e ? Results.Json(view(e)) : Results.NotFound();
app.MapGet("/public/api/events/{id:long}", (HttpContext ctx, long id) => EventOr404(id, e => store.EventView(e, U(ctx))));
app.MapGet("/public/api/events/{id:long}/conferencessummary", (long id) =>
    EventOr404(id, e => Arr(Of(store.Talks, id).Where(t => !(bool)t["satisfactionSurvey"]))));
app.MapGet("/api/events/{id:long}/conferencessummary", (long id) =>
    EventOr404(id, e => new JsonArray(Of(store.Talks, id).Select(t => (JsonNode)store.TalkOverview(t)).ToArray())));
app.MapGet("/api/events/linked", (HttpContext ctx) => store.EventsView(store.Events.Where(e => U(ctx).Subscriptions.Contains(Id(e))), U(ctx)));
app.MapPost("/api/event/{id:long}/user/linked", (HttpContext ctx, long id) =>
    EventOr404(id, e => { U(ctx).Subscriptions.Add(id); return store.EventView(e, U(ctx)); }));
app.MapPost("/api/event/{id:long}/user/unlinked", (HttpContext ctx, long id) =>
    EventOr404(id, e => { U(ctx).Subscriptions.Remove(id); return store.EventView(e, U(ctx)); }));
app.MapGet("/public/api/mobile/events/today", (HttpContext ctx) =>
{
    long dayStart = new DateTimeOffset(DateTime.Today).ToUnixTimeMilliseconds(), dayEnd = dayStart + 86_400_000;
    return store.EventsView(store.Events.Where(e => Id(e, "startDate") < dayEnd && Id(e, "endDate") >= dayStart), U(ctx));
});
app.MapGet("/public/api/events/future", (HttpContext ctx, int? count) =>
    store.EventsView(store.Events.Where(e => Id(e, "endDate") > Now()).OrderBy(e => Id(e, "startDate")).Take(count ?? 10), U(ctx)));
app.MapGet("/public/api/events/past", (HttpContext ctx, int? count) =>
    store.EventsView(store.Events.Where(e => Id(e, "endDate") < Now()).OrderByDescending(e => Id(e, "endDate")).Take(count ?? 10), U(ctx)));
app.MapGet("/public/api/mobile/events/featured", (HttpContext ctx) => store.EventsView(store.Events.Where(e => (bool?)e["featured"] == true), U(ctx)));
app.MapGet("/public/api/event/mobile/search", (HttpContext ctx, string eventname) =>
    store.EventsView(store.Events.Where(e => ((string)e["name"]).Contains(eventname ?? "", StringComparison.OrdinalIgnoreCase)), U(ctx)));

// D. Talks, surveys and agendas
app.MapGet("/public/api/mobile/conference/{id:long}", (long id) =>
    store.Talks.FirstOrDefault(t => Id(t) == id) is JsonObject t ? Results.Json(t) : Results.NotFound());
app.MapGet("/public/api/mobile/events/{id:long}/satisfactionsurvey", (long id) =>
    EventOr404(id, e => new JsonArray(Of(store.Talks, id).Where(t => (bool)t["satisfactionSurvey"]).Select(t => (JsonNode)store.TalkOverview(t)).ToArray())));
app.MapGet("/public/api/event/{id:long}/agenda", (long id) => EventOr404(id, e => new JsonArray(Of(store.Agendas, id).Select(a =>
{
    var view = (JsonObject)a.DeepClone();
    view["conferences"] = Arr(store.Talks.Where(t => Id(t, "agendaId") == Id(a)));
    return (JsonNode)view;
}).ToArray())));
app.MapGet("/public/api/mobile/events/{id:long}/agenda/{agendaId:long}/conferencessummary", (long id, long agendaId) =>
    Of(store.Agendas, id).Any(a => Id(a) == agendaId)
        ? Results.Json(new JsonArray(store.Talks.Where(t => Id(t, "agendaId") == agendaId).Select(t => (JsonNode)store.TalkOverview(t)).ToArray()))
        : Results.NotFound());

// E. Questions
JsonObject Question(long id) => store.Questions.FirstOrDefault(q => Id(q) == id);
IResult Questions(HttpContext ctx, long talkId, bool all) => !store.Talks.Any(t => Id(t) == talkId) ? Results.NotFound()
    : Results.Json(new JsonArray(store.Questions.Where(q => Id(q, "talkId") == talkId && (all || (bool)q["active"]))
        .Select(q => (JsonNode)store.QuestionView(q, U(ctx))).ToArray()));
app.MapGet("/api/conference/{id:long}/questionsummary", (HttpContext ctx, long id) => Questions(ctx, id, false));
app.MapGet("/speaker/api/conference/{id:long}/questionsummary", (HttpContext ctx, long id) =>
    IsSpeaker(U(ctx)) ? Questions(ctx, id, true) : Results.StatusCode(StatusCodes.Status403Forbidden));
app.MapGet("/api/question/{id:long}", (HttpContext ctx, long id) =>
    Question(id) is JsonObject q ? Results.Json(store.QuestionView(q, U(ctx))) : Results.NotFound());
app.MapPost("/api/question/{id:long}/answer/{answerIds}/select", (HttpContext ctx, long id, string answerIds) =>
{
    if (Question(id) is not JsonObject q) return Results.NotFound();
    if (!(bool)q["active"]) return Results.Conflict();
    var ids = answerIds.Split(',').Select(s => long.TryParse(s, out var n) ? n : -1).Distinct().ToArray();
    var answers = q["possibleAnswers"].AsArray().Select(a => a.AsObject()).ToList();
    var type = Id(q["type"]);
    if (type == 3 || (type == 2 && ids.Length != 1) || ids.Any(i => answers.All(a => Id(a) != i))) return Results.BadRequest();
    // A new selection replaces the user's previous one, in the counts too.
    store.Selections.TryGetValue((id, U(ctx)), out var previous);
    foreach (var a in answers)
    {
        a["usageCount"] = Id(a, "usageCount") + (ids.Contains(Id(a)) ? 1 : 0) - ((previous ?? []).Contains(Id(a)) ? 1 : 0);
    }
    store.Selections[(id, U(ctx))] = ids;
    return Results.Ok();
});
app.MapPost("/api/question/{id:long}/answer/text", async (HttpContext ctx, long id) =>
{
    if (Question(id) is not JsonObject q) return Results.NotFound();
    if (!(bool)q["active"]) return Results.Conflict();
    var text = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
    if (Id(q["type"]) != 3 || string.IsNullOrWhiteSpace(text)) return Results.BadRequest();
    store.TextAnswers.Add(new TextAnswer(id, U(ctx), Guid.NewGuid().ToString(), text));
    return Results.Ok();
});
IResult SetActive(HttpContext ctx, long id, bool active)
{
    if (!IsSpeaker(U(ctx))) return Results.StatusCode(StatusCodes.Status403Forbidden);
    if (Question(id) is not JsonObject q) return Results.NotFound();
    q["active"] = active;
    if (active) q["startDate"] = Now();
    return Results.Ok();
}
app.MapPost("/speaker/api/question/{id:long}/enabled", (HttpContext ctx, long id) => SetActive(ctx, id, true));
app.MapPost("/speaker/api/question/{id:long}/disable", (HttpContext ctx, long id) => SetActive(ctx, id, false));

// F. Event contents
app.MapGet("/public/api/event/{id:long}/news", (long id) => EventOr404(id, e => Arr(Of(store.News, id))));
app.MapGet("/public/api/news/{id:long}", (long id) => store.News.FirstOrDefault(n => Id(n) == id) is JsonObject n ? Results.Json(n) : Results.NotFound());
app.MapGet("/public/api/event/{id:long}/streaming", (long id) => EventOr404(id, e => Arr(Of(store.Videos, id))));
JsonArray Albums(long id, bool blueprints) => new(Of(store.Albums, id).Where(a => (bool)a["blueprint"] == blueprints).Select(a =>
{
    var view = (JsonObject)a.DeepClone();
    view.Remove("images");
    return (JsonNode)view;
}).ToArray());
app.MapGet("/public/api/event/{id:long}/gallery", (long id) => EventOr404(id, e => Albums(id, false)));
app.MapGet("/public/api/event/{id:long}/gallery/true", (long id) => EventOr404(id, e => Albums(id, true)));
app.MapGet("/public/api/event/{id:long}/gallery/album/{albumId:long}/page/{page:int}", (long id, long albumId, int page) =>
{
    const int PageSize = 2;
    if (Of(store.Albums, id).FirstOrDefault(a => Id(a) == albumId) is not JsonObject album || page < 0) return Results.NotFound();
    var images = album["images"].AsArray().OrderBy(i => Id(i, "index")).ToList();
    return Results.Json(new JsonObject
    {
        ["content"] = Arr(images.Skip(page * PageSize).Take(PageSize)),
        ["first"] = page == 0,
        ["last"] = (page + 1) * PageSize >= images.Count,
    });
});

// G. Notifications
app.MapGet("/api/user/notification/event/{id:long}", (long id) => EventOr404(id, e => Arr(Of(store.Notifications, id))));

// H, I. People and contacts, kept per user
JsonObject ContactProfile(JsonObject contact) => store.FindUser((string)contact["scanid"]) is User u ? store.PublicProfile(u)
    : new JsonObject { ["username"] = (string)contact["scanid"], ["fullName"] = (string)contact["fullName"], ["photoUrl"] = contact["photoUrl"]?.DeepClone() };
void SaveContact(User user, JsonObject contact)
{
    user.Contacts.RemoveAll(c => (string)c["scanid"] == (string)contact["scanid"] && Id(c, "eventid") == Id(contact, "eventid"));
    user.Contacts.Add(contact);
}
app.MapGet("/api/user/barcode", (string username) =>
    store.FindUser(username ?? "") is User u ? Results.Json(store.PublicProfile(u)) : Results.NotFound());
app.MapPost("/api/contact", async (HttpContext ctx) =>
{
    var q = ctx.Request.Query;
    JsonObject contact;
    if (q.ContainsKey("username"))
    {
        // The query form (PersonsProvider.AddPersonToContactsAsync): the note becomes the contact's first note.
        long.TryParse(q["dateupdate"], out var updated);
        var notes = new JsonArray();
        if (!string.IsNullOrEmpty(q["associatednote"]))
        {
            notes.Add(new JsonObject { ["guid"] = Guid.NewGuid().ToString(), ["textNote"] = (string)q["associatednote"], ["hasReminder"] = false,
                ["datereminder"] = null, ["dateCreate"] = updated, ["atachmentNote"] = new JsonArray() });
        }
        contact = new JsonObject { ["fullName"] = (string)q["contactname"], ["photoUrl"] = null, ["eventid"] = long.TryParse(q["eventid"], out var ev) ? ev : 0,
            ["stars"] = 0, ["dateUpdate"] = updated, ["dateCreate"] = updated, ["scanid"] = (string)q["username"], ["notes"] = notes };
    }
    else
    {
        // The JSON form (the contacts sync): a RemoteContact with all its notes and attachments.
        contact = await Body(ctx.Request);
        if (contact == null || string.IsNullOrEmpty((string)contact["scanid"])) return Results.BadRequest();
    }
    if (store.Event(Id(contact, "eventid")) == null) return Results.NotFound();
    SaveContact(U(ctx), contact);
    if (!q.ContainsKey("username")) return Results.Ok();
    var profile = ContactProfile(contact);
    foreach (var (key, value) in new[] { ("email", q["contactemail"]), ("phoneNumber", q["contactphonenumber"]) })
    {
        if (profile[key] == null && !string.IsNullOrEmpty(value)) profile[key] = (string)value;
    }
    return Results.Json(profile);
});
static bool SameGuid(JsonNode n, Guid id) => Guid.TryParse((string)n["guid"], out var g) && g == id;
IEnumerable<JsonObject> Profiles(IEnumerable<JsonObject> contacts) =>
    contacts.GroupBy(c => (string)c["scanid"]).Select(g => ContactProfile(g.Last()));
app.MapGet("/api/contact/mycontact", (HttpContext ctx) => new JsonArray(Profiles(U(ctx).Contacts).ToArray<JsonNode>()));
app.MapGet("/api/contact/mycontact/filter", (HttpContext ctx, string filter, string events) =>
{
    var eventIds = (events ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToHashSet();
    var contacts = U(ctx).Contacts.Where(c => eventIds.Count == 0 || eventIds.Contains(Id(c, "eventid")));
    var profiles = Profiles(contacts).Where(p => string.IsNullOrEmpty(filter) || ((string)p["fullName"] ?? "").Contains(filter, StringComparison.OrdinalIgnoreCase));
    return new JsonArray(profiles.ToArray<JsonNode>());
});
app.MapDelete("/api/contact/delete", (HttpContext ctx, string username, string scanid, long? eventid) =>
{
    U(ctx).Contacts.RemoveAll(c => username != null ? (string)c["scanid"] == username : (string)c["scanid"] == scanid && Id(c, "eventid") == eventid);
    return Results.Ok();
});
app.MapGet("/api/contact/mycontact/events", (HttpContext ctx) =>
{
    var user = U(ctx);
    var ids = user.Subscriptions.Concat(user.Contacts.Select(c => Id(c, "eventid"))).Distinct();
    return new JsonArray(ids.Select(store.Event).Where(e => e != null).Select(e => (JsonNode)new JsonObject
    {
        ["id"] = Id(e), ["name"] = (string)e["name"], ["contactAmount"] = e["contactAmount"] is JsonValue v ? (long)v : -1L,
    }).ToArray());
});
app.MapGet("/api/contact/allmycontact", (HttpContext ctx) => new JsonArray(U(ctx).Contacts.Select(c => (JsonNode)store.ContactWithIdentity(c)).ToArray()));
app.MapDelete("/api/contact/note/delete", (HttpContext ctx, Guid noteid) =>
{
    foreach (var c in U(ctx).Contacts) c["notes"]?.AsArray().RemoveAll(n => SameGuid(n, noteid));
    return Results.Ok();
});
app.MapDelete("/api/contact/note/attachment/delete", (HttpContext ctx, Guid noteatachmentid) =>
{
    foreach (var n in U(ctx).Contacts.SelectMany(c => c["notes"]?.AsArray() ?? []))
    {
        n["atachmentNote"]?.AsArray().RemoveAll(a => SameGuid(a, noteatachmentid));
    }
    return Results.Ok();
});

// J. Exhibitor and ad syncs: a zip whose first entry is the JSON array; 304 when nothing changed since X-If-Modified-Since (epoch ms).
IResult Sync(HttpContext ctx, long id, List<JsonObject> items, string eventKey, string entryName)
{
    if (store.Event(id) == null) return Results.NotFound();
    if (long.TryParse(ctx.Request.Headers["X-If-Modified-Since"], out var since) && since >= store.DataChangedAt)
    {
        return Results.StatusCode(StatusCodes.Status304NotModified);
    }
    return Results.File(Zip(entryName, Arr(Of(items, id, eventKey))), "application/zip", entryName + ".zip");
}
app.MapGet("/api/event/{id:long}/exhibitor/sync", (HttpContext ctx, long id) => Sync(ctx, id, store.Exhibitors, "eventId", "exhibitors.json"));
app.MapGet("/api/event/{id:long}/exhibitor/advertisements/sync", (HttpContext ctx, long id) => Sync(ctx, id, store.Ads, "f", "advertisements.json"));

// K. Files, kept in memory per container type
app.MapPost("/api/fileupload", async (HttpContext ctx, int type) =>
{
    if (!MediaTypeHeaderValue.TryParse(ctx.Request.ContentType, out var mediaType) || !mediaType.Boundary.HasValue) return Results.BadRequest();
    var reader = new MultipartReader(HeaderUtilities.RemoveQuotes(mediaType.Boundary).Value, ctx.Request.Body);
    var section = await reader.ReadNextSectionAsync();
    if (section == null || !ContentDispositionHeaderValue.TryParse(section.ContentDisposition, out var disposition)) return Results.BadRequest();
    var name = Path.GetFileName(HeaderUtilities.RemoveQuotes(disposition.FileName).Value ?? "");
    if (name.Length == 0) return Results.BadRequest();
    using var content = new MemoryStream();
    await section.Body.CopyToAsync(content);
    if (store.Files.ContainsKey($"{type}/{name}")) name = Guid.NewGuid().ToString("N")[..8] + "-" + name;
    store.Files[$"{type}/{name}"] = content.ToArray();
    var url = $"{ctx.Request.Scheme}://{ctx.Request.Host}/api/filedownload?type={type}&filename={Uri.EscapeDataString(name)}";
    return Results.Json(new JsonObject { ["fileName"] = name, ["fileUrl"] = url });
});
app.MapGet("/api/filedownload", (int type, string filename) =>
    store.Files.TryGetValue($"{type}/{filename}", out var data) ? Results.Bytes(data, "application/octet-stream") : Results.NotFound());

// L. Beacons
app.MapGet("/api/beaconpayloads", (long @event) => EventOr404(@event, e => Arr(Of(store.Beacons, @event))));
app.MapGet("/api/beacon/payloads", (HttpContext ctx) => new JsonArray(store.Events
    .Where(e => U(ctx).Subscriptions.Contains(Id(e)) && Of(store.Beacons, Id(e)).Any())
    .Select(e => (JsonNode)new JsonObject
    {
        ["eventId"] = Id(e), ["lat"] = e["latitude"]?.DeepClone(), ["lng"] = e["longitude"]?.DeepClone(),
        ["radius"] = e["influenceRadius"]?.DeepClone(), ["beacons"] = Arr(Of(store.Beacons, Id(e))),
    }).ToArray()));

await app.StartAsync();
Console.WriteLine("NorviMex service stand-in listening on " + string.Join(", ", app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses));
await app.WaitForShutdownAsync();

/// <summary>An auth reply: the token in the X-NORVIMEX-TOKEN header, the profile as the JSON body.</summary>
sealed class HeaderResult(string token, JsonObject profile) : IResult
{
    public Task ExecuteAsync(HttpContext ctx)
    {
        ctx.Response.Headers["X-NORVIMEX-TOKEN"] = token;
        return Results.Json(profile).ExecuteAsync(ctx);
    }
}
