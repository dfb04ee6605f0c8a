// Replacement for the servers the app calls: CMS API, football data service, news feed, video feed and image hosts.
using System.Globalization;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

// Serves every request from one catch-all route, choosing a reply by host name and path. CMS
// tables and football data come from JSON files in the data folder, news feeds from saved RSS
// files, and the video uploads list from a JSON file cut to max-results. Image paths all get one
// blank PNG built at start, and anything else gets a small HTML page naming the host and path,
// with a link to the same path plus /meer. The data folder is resolved once before the route runs,
// but its files are read again on each request, so edits to them show on the next call.
var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();

string dataDir = DataFolder(builder.Configuration["data"] ?? Environment.GetEnvironmentVariable("WK2014_DATA"));
app.Logger.LogInformation("Data folder: {Dir}", dataDir);
byte[] png = BlankPng(8, 8);
var jsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

app.Map("/{**path}", (HttpContext ctx) =>
{
    string host = ctx.Request.Host.Host.ToLowerInvariant();
    string path = ctx.Request.Path.Value ?? "/";
    var query = ctx.Request.Query;
    switch (host)
    {
        case "api.supporters.example":
            if (path.StartsWith("/api/"))
            {
                return Cms(path.Substring(5).Trim('/'), query["since"]);
            }
            break;
        case "dws.supporters.example":
            if (path.StartsWith("/wk2014/"))
            {
                return Dws(path.Substring(8).Trim('/').Split('/'), query["comp"]);
            }
            break;
        case "news.example":
            if (path.StartsWith("/rss/"))
            {
                string file = Path.Combine(dataDir, "rss", Path.GetFileName(path));
                if (File.Exists(file))
                {
                    return Results.Text(File.ReadAllText(file), "application/rss+xml; charset=utf-8");
                }
                return Results.NotFound();
            }
            break;
        case "gdata.youtube.com":
            if (path.TrimEnd('/') == "/feeds/api/users/sampleteamchannel/uploads")
            {
                return Youtube(query["max-results"]);
            }
            break;
    }
    // Each image path on these hosts gets the same 8x8 white PNG, whatever file it names, and
    // never a 404, unlike a real image host, which serves the stored picture.
    if ((host == "data.supporters.example" || host == "data.sample.example" || host == "data.cupdata.example") && path.StartsWith("/upload/")
        || host == "img.youtube.com" && path.StartsWith("/vi/")
        || host == "news.example" && path.StartsWith("/images/"))
    {
        return Results.Bytes(png, "image/png");
    }
    string page = "<html><head><title>" + WebUtility.HtmlEncode(host) + "</title></head><body><h1>" + WebUtility.HtmlEncode(host)
        + "</h1><p>" + WebUtility.HtmlEncode(path + ctx.Request.QueryString) + "</p><a href=\"" + WebUtility.HtmlEncode(ctx.Request.Scheme + "://" + host + path.TrimEnd('/') + "/meer")
        + "\">meer</a></body></html>";
    return Results.Content(page, "text/html; charset=utf-8");
});

app.Run();

// CMS: the per-table edit dates, or the records of one table changed since a date.
IResult Cms(string table, string since)
{
    string dir = Path.Combine(dataDir, "cms");
    if (table.Equals("Update", StringComparison.OrdinalIgnoreCase))
    {
        var updates = new JsonArray();
        foreach (var file in Directory.GetFiles(dir, "*.json").OrderBy(f => f, StringComparer.Ordinal))
        {
            string name = Path.GetFileNameWithoutExtension(file);
            if (name != "Update")
            {
                updates.Add(new JsonObject { ["Table"] = name, ["EditDate"] = EditDate(file).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) });
            }
        }
        return Json(updates);
    }
    string path = Directory.GetFiles(dir, "*.json").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(table, StringComparison.OrdinalIgnoreCase));
    if (path == null || table.Contains('/'))
    {
        return Results.NotFound();
    }
    if (!string.IsNullOrEmpty(since) && DateTime.TryParse(since, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var sinceDate) && EditDate(path) <= sinceDate)
    {
        return Json(new JsonArray());
    }
    return Results.Text(File.ReadAllText(path), "application/json; charset=utf-8");
}

// Football data service: competitions, matches, rankings and the report parts of one match.
IResult Dws(string[] parts, string comp)
{
    switch (parts[0])
    {
        case "competitions":
        case "rankings":
            if (parts.Length == 1)
            {
                return Json(ReadNode(Path.Combine(dataDir, "dws", parts[0] + ".json")) ?? new JsonArray());
            }
            break;
        case "matches":
            var matches = ReadNode(Path.Combine(dataDir, "dws", "matches.json")) as JsonArray ?? new JsonArray();
            if (parts.Length == 1)
            {
                return Json(string.IsNullOrEmpty(comp) ? matches : Filter(matches, "CompNummer", comp));
            }
            if (parts.Length == 2 && parts[1] == "today")
            {
                return Json(Filter(matches, "WedstrijdDatum", DateTime.Today.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture)));
            }
            break;
        case "match":
            if (parts.Length == 3 && (parts[2] == "events" || parts[2] == "statistics" || parts[2] == "lineup"))
            {
                string file = Path.Combine(dataDir, "dws", "reports", Path.GetFileName(parts[1]) + ".json");
                var part = (ReadNode(file) as JsonObject)?[parts[2]];
                return part != null ? Json(part) : parts[2] == "events" ? Json(new JsonObject()) : Results.Text("null", "application/json");
            }
            break;
    }
    return Results.NotFound();
}

// Video feed: the uploads list in the feed's envelope, honouring max-results.
IResult Youtube(string maxResults)
{
    var uploads = ReadNode(Path.Combine(dataDir, "youtube", "uploads.json")) as JsonObject ?? new JsonObject();
    var items = uploads["items"] as JsonArray ?? new JsonArray();
    int max = int.TryParse(maxResults, out var n) && n > 0 ? n : 25;
    var page = new JsonArray(items.Take(max).Select(i => i?.DeepClone()).ToArray());
    var data = new JsonObject
    {
        ["updated"] = uploads["updated"]?.DeepClone(),
        ["totalItems"] = items.Count,
        ["startIndex"] = 1,
        ["itemsPerPage"] = max,
        ["items"] = page
    };
    return Json(new JsonObject { ["apiVersion"] = "2.1", ["data"] = data });
}

JsonArray Filter(JsonArray items, string key, string value)
{
    return new JsonArray(items.Where(m => (string)m?[key] == value).Select(m => m.DeepClone()).ToArray());
}

JsonNode ReadNode(string file)
{
    return File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)) : null;
}

IResult Json(JsonNode node)
{
    return Results.Text(node.ToJsonString(jsonOptions), "application/json; charset=utf-8");
}

// Last write time in UTC, to the second, as the edit date of a table.
static DateTime EditDate(string file)
{
    var t = File.GetLastWriteTimeUtc(file);
    return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second);
}

// --data DIR, WK2014_DATA, or the data folder beside this project (found from the build or by walking up).
static string DataFolder(string setting)
{
    if (!string.IsNullOrEmpty(setting))
    {
        return Path.GetFullPath(setting);
    }
    string projectDir = typeof(Program).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().FirstOrDefault(a => a.Key == "ProjectDir")?.Value;
    if (projectDir != null && Directory.Exists(Path.Combine(projectDir, "data")))
    {
        return Path.Combine(projectDir, "data");
    }
    foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
    {
        for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
        {
            string candidate = Path.Combine(dir.FullName, "stubs", "Server", "data");
            if (Directory.Exists(candidate))
            {
                return candidate;
            }
        }
    }
    return Path.Combine(Directory.GetCurrentDirectory(), "stubs", "Server", "data");
}

// A blank white PNG of the given size, built here: signature, IHDR, zlib-packed IDAT, IEND.
static byte[] BlankPng(int width, int height)
{
    var raw = new byte[height * (width * 3 + 1)];
    for (int i = 0; i < raw.Length; i++)
    {
        raw[i] = i % (width * 3 + 1) == 0 ? (byte)0 : (byte)255;
    }
    var packed = new MemoryStream();
    using (var z = new ZLibStream(packed, CompressionLevel.Optimal, true))
    {
        z.Write(raw);
    }
    var png = new MemoryStream();
    png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
    var header = new byte[13];
    header[3] = (byte)width;
    header[7] = (byte)height;
    header[8] = 8;
    header[9] = 2;
    Chunk(png, "IHDR", header);
    Chunk(png, "IDAT", packed.ToArray());
    Chunk(png, "IEND", Array.Empty<byte>());
    return png.ToArray();
}

static void Chunk(Stream s, string type, byte[] data)
{
    var typed = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
    uint crc = 0xFFFFFFFF;
    foreach (byte b in typed)
    {
        crc ^= b;
        for (int k = 0; k < 8; k++)
        {
            crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
        }
    }
    s.Write(BigEndian((uint)data.Length));
    s.Write(typed);
    s.Write(BigEndian(~crc));
}

static byte[] BigEndian(uint v)
{
    return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
}
