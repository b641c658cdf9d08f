// Stand-in for the NorviMex web service, for running and testing on this machine:
// the in-memory state, seeded from seed.json, and the JSON views the routes return.
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace NorviMexService;

/// <summary>An account: its profile JSON (NorviMexProfile names), password and per-user state.</summary>
sealed class User
{
    public JsonObject Profile;
    public string Password;
    public HashSet<long> Subscriptions = new();
    public List<JsonObject> Contacts = new();
    public Dictionary<string, JsonObject> Devices = new();
    public string Name => (string)Profile["username"];
}

/// <summary>An issued token; tokens issued through a refresh share their login's refresh token.</summary>
sealed record Session(User User, string RefreshToken, DateTime ExpiresUtc);

/// <summary>A textual answer to a question.</summary>
sealed record TextAnswer(long QuestionId, User User, string Id, string Text);

sealed class Store
{
    public List<User> Users = new();
    public Dictionary<string, Session> Sessions = new();
    public List<JsonObject> Events, Agendas, Talks, Questions, News, Videos, Albums, Exhibitors, Ads, Notifications, Beacons;
    public Dictionary<(long Question, User User), long[]> Selections = new();
    public List<TextAnswer> TextAnswers = new();
    public Dictionary<string, byte[]> Files = new();
    /// <summary>When the exhibitor and ad data last changed (epoch ms): the seed's load time.</summary>
    public long DataChangedAt = Now();
    public TimeSpan TokenLifetime;

    public Store(string seedPath, TimeSpan tokenLifetime)
    {
        this.TokenLifetime = tokenLifetime;
        var seed = (JsonObject)JsonNode.Parse(File.ReadAllText(seedPath), null,
            new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
        ResolveDays(seed);
        List<JsonObject> List(string key) => seed[key].AsArray().Select(n => n.AsObject()).ToList();
        (Events, Agendas, Talks, Questions, News, Videos, Albums, Exhibitors, Ads, Notifications, Beacons) =
            (List("events"), List("agendas"), List("talks"), List("questions"), List("news"), List("videos"),
             List("albums"), List("exhibitors"), List("ads"), List("notifications"), List("beacons"));
        foreach (var u in List("users"))
        {
            var user = new User { Profile = (JsonObject)u["profile"].DeepClone(), Password = (string)u["password"] };
            user.Subscriptions.UnionWith(u["subscriptions"].AsArray().Select(id => (long)id));
            Users.Add(user);
        }
        foreach (var t in List("textAnswers"))
        {
            TextAnswers.Add(new TextAnswer((long)t["questionId"], null, (string)t["id"], (string)t["textContent"]));
        }
    }

    public static long Now() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

    public static long Id(JsonNode n, string key = "id") => n[key] is JsonValue v ? (long)v : 0;

    public static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();

    /// <summary>Replaces every "@N HH:mm" string of the seed by the epoch ms of that local time N days from today.</summary>
    static void ResolveDays(JsonNode node)
    {
        static long? Day(JsonNode v)
        {
            if (v is not JsonValue jv || !jv.TryGetValue(out string s)) return null;
            var m = Regex.Match(s, @"^@([+-]?\d+)(?: (\d\d):(\d\d))?$");
            if (!m.Success) return null;
            var local = DateTime.Today.AddDays(int.Parse(m.Groups[1].Value));
            if (m.Groups[2].Success) local = local.AddHours(int.Parse(m.Groups[2].Value)).AddMinutes(int.Parse(m.Groups[3].Value));
            return new DateTimeOffset(local).ToUnixTimeMilliseconds();
        }
        if (node is JsonObject o)
        {
            foreach (var (key, value) in o.ToList())
            {
                if (Day(value) is long ms) o[key] = ms; else if (value != null) ResolveDays(value);
            }
        }
        else if (node is JsonArray a)
        {
            for (int i = 0; i < a.Count; i++)
            {
                if (Day(a[i]) is long ms) a[i] = ms; else if (a[i] != null) ResolveDays(a[i]);
            }
        }
    }

    /// <summary>The user with that user name or email, or with that id (the code of a shared profile gives it).</summary>
    public User FindUser(string nameOrEmail) => Users.FirstOrDefault(u =>
        string.Equals(u.Name, nameOrEmail, StringComparison.OrdinalIgnoreCase)
        || string.Equals((string)u.Profile["email"], nameOrEmail, StringComparison.OrdinalIgnoreCase) || Id(u.Profile).ToString() == nameOrEmail);

    public User UserForToken(string token) =>
        token != null && Sessions.TryGetValue(token, out var s) && s.ExpiresUtc > DateTime.UtcNow ? s.User : null;

    /// <summary>Issues a token (for a new login when refreshToken is null) and returns it with the profile that goes with it.</summary>
    public (string Token, JsonObject Profile) Issue(User user, string refreshToken = null)
    {
        var session = new Session(user, refreshToken ?? NewToken(), DateTime.UtcNow + TokenLifetime);
        var token = NewToken();
        Sessions[token] = session;
        var profile = PublicProfile(user);
        profile["refreshToken"] = session.RefreshToken;
        profile["tokenExpirationDate"] = new DateTimeOffset(session.ExpiresUtc).ToUnixTimeMilliseconds();
        return (token, profile);
    }

    public JsonObject PublicProfile(User user) => (JsonObject)user.Profile.DeepClone();

    public JsonObject Event(long id) => Events.FirstOrDefault(e => Id(e) == id);

    /// <summary>The event as NorviMexEvent JSON, with the content flags taken from the store and the user's following state.</summary>
    public JsonObject EventView(JsonObject e, User user)
    {
        var id = Id(e);
        var view = (JsonObject)e.DeepClone();
        view["userIsFollowing"] = user != null && user.Subscriptions.Contains(id);
        view["hasExhibitors"] = Exhibitors.Any(x => Id(x, "eventId") == id);
        view["hasActiveSurveys"] = Talks.Any(t => Id(t, "eventId") == id && (bool)t["satisfactionSurvey"]);
        view["hasGallery"] = Albums.Any(a => Id(a, "eventId") == id && !(bool)a["blueprint"]);
        view["hasNews"] = News.Any(n => Id(n, "eventId") == id);
        view["hasStreamingVideos"] = Videos.Any(v => Id(v, "eventId") == id);
        return view;
    }

    public JsonArray EventsView(IEnumerable<JsonObject> events, User user) => new(events.Select(e => (JsonNode)EventView(e, user)).ToArray());

    /// <summary>A talk (or survey) as TalkOverview JSON: hasDetails and its questions' summaries added.</summary>
    public JsonObject TalkOverview(JsonObject talk)
    {
        var view = (JsonObject)talk.DeepClone();
        view["hasDetails"] = !string.IsNullOrEmpty((string)talk["description"]);
        view["questions"] = new JsonArray(Questions.Where(q => Id(q, "talkId") == Id(talk)).Select(q => (JsonNode)new JsonObject
        {
            ["id"] = Id(q), ["title"] = (string)q["title"], ["active"] = (bool)q["active"], ["description"] = (string)q["description"],
        }).ToArray());
        return view;
    }

    public static bool IsSpeaker(User user) => user.Profile["roles"].AsArray().Any(r => (string)r is "SPEAKER" or "ADMIN" or "EVENT_ADMIN");

    /// <summary>A question as Question JSON for this user: its current counts, the user's own answers and the others' textual answers.</summary>
    public JsonObject QuestionView(JsonObject q, User user)
    {
        var id = Id(q);
        var view = (JsonObject)q.DeepClone();
        Selections.TryGetValue((id, user), out var selected);
        var ownText = TextAnswers.LastOrDefault(t => t.QuestionId == id && t.User == user);
        view["userCanManageQuestion"] = IsSpeaker(user);
        view["userCanAnswerQuestion"] = (bool)q["active"] && selected == null && ownText == null;
        view["selectedAnswers"] = new JsonArray((selected ?? []).Select(a => (JsonNode)a).ToArray());
        view["postedTextAnswer"] = ownText?.Text;
        view["textAnswersByOtherUsers"] = new JsonArray(TextAnswers.Where(t => t.QuestionId == id && t.User != user)
            .Select(t => (JsonNode)new JsonObject { ["id"] = t.Id, ["textContent"] = t.Text }).ToArray());
        return view;
    }

    /// <summary>A contact as RemoteContactWithIdentity JSON: the identity comes from the scanned user's profile when there is one.</summary>
    public JsonObject ContactWithIdentity(JsonObject contact)
    {
        var view = (JsonObject)contact.DeepClone();
        var scanned = FindUser((string)contact["scanid"]);
        view["hasInfo"] = scanned != null;
        if (scanned != null)
        {
            var p = scanned.Profile;
            var names = ((string)p["fullName"] ?? "").Split(' ', 2);
            view["email"] = (string)p["email"];
            view["fullName"] = (string)p["fullName"];
            view["firstName"] = names[0];
            view["lastName"] = names.Length > 1 ? names[1] : "";
            foreach (var key in new[] { "company", "jobTitle", "sectorcompany", "phoneNumber", "cellphoneNumber", "countryCode", "city", "gender", "ageRange", "documentType", "documentNumber" })
            {
                view[key] = p[key]?.DeepClone();
            }
            view["photoUrl"] ??= p["photoUrl"]?.DeepClone();
        }
        return view;
    }

    /// <summary>A zip whose only entry holds the JSON array.</summary>
    public static byte[] Zip(string entryName, JsonArray items)
    {
        using var buffer = new MemoryStream();
        using (var zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
        using (var writer = new StreamWriter(zip.CreateEntry(entryName).Open()))
        {
            writer.Write(items.ToJsonString());
        }
        return buffer.ToArray();
    }
}
